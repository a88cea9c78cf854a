/*
 * Places an object on a map with its id, name, optional ANumber, reduced object type, optional
 * location and last reported speed and direction.
 */
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.ObjectTypes;
using System;

namespace Galdelin.Domain.Responses.Objects;

public class ObjectLocationResponse : IHasUniqueId
{
    public Guid UniqueId { get; set; }

    public string Name { get; set; }

    public string? ANumber { get; set; }

    public SimplifiedObjectTypeResponse ObjectType { get; set; }

    /// <summary>
    /// Null when no location is set, so callers check it before reading.
    /// </summary>
    public LocationResponse? Location { get; set; }

    public double? LastReportedSpeed { get; set; }

    public double? LastReportedDirection { get; set; }
}
