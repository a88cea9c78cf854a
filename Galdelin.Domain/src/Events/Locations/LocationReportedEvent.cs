/*
 * Holds one location fix reported by a device, with optional motion data and reverse-geocoding
 * results. It can also be stored as a Cosmos DB item. Events are grouped per device string rather
 * than per Guid.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Storage;

namespace Galdelin.Domain.Events.Locations;
public class LocationReportedEvent : BaseEvent, IHasUniqueId, ICosmosItem
{
    public LocationReportedEvent()
    { }

    public string? Device { get; set; }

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
    public DateTime GeocodeResolvedDate { get; set; }
    public string? Country { get; set; }
    public Guid UniqueId {get;set;}
    /// <summary>
    /// _ts and _etag match the names of the Cosmos DB system properties for the timestamp and the
    /// entity tag.
    /// </summary>
    public long _ts { get; set; }
    public string? _etag { get; set; }
    /// <summary>
    /// This is plain concatenation, so a null Device gives just locations- as the stream id.
    /// </summary>
    public override string StreamId => "locations-" + Device;
    public override string EventCategory => EventCategories.Devices;
}
