/*
 * Records a successful CRM update of a tracked object's tracking-device link. It mirrors the
 * successful create and lands in the same monthly device stream.
 */
namespace Galdelin.Domain.Events.CRM.TrackedObjectTrackingDevices;

using Galdelin.Domain.Responses.CRM.TrackingDevices;
using Galdelin.Domain.Traits;
public class TrackedObjectTrackingDeviceCrmSuccessUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Stream name is "devices-", the hyphenated UniqueId, and the UTC year and two-digit month at
    /// the time of reading, giving one stream per id per month.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public int Id { get; set; }
    /// <summary>
    /// Carries the whole CRM device response alongside the updated link fields.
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
}
