/*
 * Holds certificate data for an object: status, registration, certificate, class, plate and
 * approval values as strings, plus a factory flag and four optional dates.
 */
using System;

namespace Galdelin.Domain.Responses.Objects;

public sealed class ObjectCertificateResponse
{
    public string Status { get; set; }

    public string RegistrationNumber { get; set; }

    public string CertificateNumber { get; set; }

    public string ClassCode { get; set; }

    public string ClassDescription { get; set; }

    public string PlateNumber { get; set; }

    public string ApprovalNumber { get; set; }

    /// <summary>
    /// Nullable, so null stays distinct from false.
    /// </summary>
    public bool? FromFactory { get; set; }

    public DateTime? ConfirmationDate { get; set; }

    public DateTime? ModificationDate { get; set; }

    public DateTime? LastControlDate { get; set; }

    public DateTime? ValidDate { get; set; }
}
