/*
 * Models the link between a tracked object and one tracking device. It holds the full device, the
 * link's start and end dates, location notes, the installing engineer and certificate numbers. It
 * is not derived from CrmBaseResponse, so it has an Id and no Name.
 */
using Galdelin.Domain.Responses.CRM.TrackingDevices;

namespace Galdelin.Domain.Responses.CRM.TrackedObjectTrackedDevice;

public class TrackedObjectTrackingDeviceCrmResponse
{
    public int Id { get; set; }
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
}
