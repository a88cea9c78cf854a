/*
 * Holds one location fix attributed to an object, with the reporting device, optional motion data,
 * reverse-geocoding results and the accounts it relates to. The stream is per object, so fixes
 * from different reporting devices on the same object share it.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectLocationReportedEvent
   : BaseEvent, IMultipleAccountsEvent
{
    public ObjectLocationReportedEvent()
    { }

    public Guid UniqueId { get; set; }
    public Guid ReportingDevice { get; set; }
    public LocationProvider LocationProvider { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public double? Accuracy { get; set; }
    public double? Altitude { get; set; }
    public double? AltitudeAccuracy { get; set; }
    public double? Direction { get; set; }
    public double? Speed { get; set; }
    public DateTime LocationDate { get; set; }

    public string? ResolvedAddress { get; set; }
    public ELocationProvider? ReverseGeocodingProvider { get; set; }
    public string? Country { get; set; }
    /// <summary>
    /// Starts empty; this list is how one fix is tied to several accounts at once.
    /// </summary>
    public IList<Guid> Accounts { get; set; } = new List<Guid>();

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;

}
