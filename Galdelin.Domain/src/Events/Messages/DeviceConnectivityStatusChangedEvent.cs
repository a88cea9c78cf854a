/*
 * Reports a device going online or offline, identified by its external id.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Messages;
public class DeviceConnectivityStatusChangedEvent : BaseEvent, IHideFromSignalR
{
    public DeviceConnectivityStatusChangedEvent()
    {
    }
    
    public string? ExternalId { get; set; }
    public bool IsOnline { get; set; } = default;
    /// <summary>
    /// The stream id is evaluated on every read, so its yyyyMM suffix reflects the UTC month at the
    /// moment StreamId is accessed.
    /// </summary>
    public override string StreamId => $"{EventCategories.Devices}-{ExternalId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => EventCategories.Devices;
}
