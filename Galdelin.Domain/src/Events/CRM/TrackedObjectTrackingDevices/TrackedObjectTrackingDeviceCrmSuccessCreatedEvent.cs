/*
 * Records a successful CRM create of a tracked object's tracking-device link. It carries the
 * linked device response, the nullable period dates, the installation details and the certificate
 * numbers, but no Error.
 */
namespace Galdelin.Domain.Events.CRM.TrackedObjectTrackingDevices;

using Galdelin.Domain.Responses.CRM.TrackingDevices;
using Galdelin.Domain.Traits;
public class TrackedObjectTrackingDeviceCrmSuccessCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Recomputed on each read from DateTime.UtcNow, so the suffix follows the current month (month
    /// 1 gives "01") rather than the link's DateStart.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public int Id { get; set; }
    /// <summary>
    /// Embeds the CRM device response instead of a bare key; a null here leaves the event without
    /// device details.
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
