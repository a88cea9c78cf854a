/*
 * Carries an object's name, id, optional ANumber, optional away-mode flag and license plate;
 * several report group types inherit it.
 */
using System;

namespace Galdelin.Domain.Responses.Objects;

public class BasicObjectInformationResponse : BaseResponse, IHasUniqueId
{
    public string Name { get; set; }

    public Guid UniqueId { get; set; }

    public string? ANumber { get; set; }

    public bool? AwayModeEnabled { get; set; }

    public string LicensePlate { get; set; }
}
