/*
 * One reported Value for a Field, with the reporter's Guid, the report time and an
 * EInstallationInfoType category.
 */
using System;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Storage.Objects;

public class SimpleMetadataInfo
{
    public DateTime ReportedOn { get; set; }
    public Guid ReportedBy { get; set; }
    public Guid Field { get; set; }
    public string Value { get; set; }
    public EInstallationInfoType InformationType { get; set; }
}
