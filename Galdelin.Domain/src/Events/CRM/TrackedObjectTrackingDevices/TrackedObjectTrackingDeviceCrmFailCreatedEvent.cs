/*
 * Records a failed CRM create of a link between a tracked object and a tracking device. It holds
 * the linked device, the nullable start and end dates, the installer and certificate fields, and
 * the reason in Error.
 */
namespace Galdelin.Domain.Events.CRM.TrackedObjectTrackingDevices;

using Galdelin.Domain.Responses.CRM.TrackingDevices;
using Galdelin.Domain.Traits;
public class TrackedObjectTrackingDeviceCrmFailCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Uses the device stream with a UTC year-month suffix, e.g. month 9 gives "-…09". The stream
    /// is chosen by UniqueId and the current month, not by DateStart or Dateend.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public int Id { get; set; }
    /// <summary>
    /// Nests the CRM response for the device itself, so the event carries that device's record
    /// rather than only an identifier.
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
