/*
 * Records a failed CRM update of a tracked object's tracking-device link. It has the same payload
 * as the failed create, with Error describing why the update did not go through.
 */
namespace Galdelin.Domain.Events.CRM.TrackedObjectTrackingDevices;

using Galdelin.Domain.Responses.CRM.TrackingDevices;
using Galdelin.Domain.Traits;

public class TrackedObjectTrackingDeviceCrmFailUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Read-time stream name of "devices-{UniqueId}-" plus the UTC year and zero-padded month.
    /// Events for one UniqueId in different months land in different streams.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public int Id { get; set; }
    /// <summary>
    /// Holds the full CRM device response, so consumers get the device's data from this event
    /// without looking it up by Id.
    /// </summary>
    public TrackingDeviceCrmResponse TrackingDevice { get; set; }
    public DateTime? DateStart { get; set; }
    public DateTime? Dateend { get; set; }
    public string Modulelocation { get; set; }
    public string Location30plus { get; set; }
    public string Location15plus { get; set; }
    public string Location30min { get; set; }
    public string Engineername { get; set; }
    public string Engineercompany { get; set; }
    public string Rrscertificatenumber { get; set; }
    public string Smccertificatenumber { get; set; }
    public string Lojackcertificatenumber { get; set; }
    public string T4certificatenumber { get; set; }
    public string Tv01certificatenumber { get; set; }
    public string Locationidreader { get; set; }
    public string Locationidkey { get; set; }
    public Guid UniqueId { get; set; }
    public string Error { get; set; }
}
