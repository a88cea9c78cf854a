/*
 * Records a failed CRM subscription activation for a device and account, with the error text.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject.Subscriptions;

public class OrderDetailsActivateSubscriptionCrmFailEvent : BaseEvent, IHideFromSignalR
{
    public OrderDetailsActivateSubscriptionCrmFailEvent() { }
    
    public Guid SubscriptionId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid AccountId { get; set; }
    public string Error { get; set; }

    /// <summary>
    /// Reads UtcNow on each evaluation and appends the year and month as six digits, so the stream
    /// follows when the id is computed, not when the event occurred.
    /// </summary>
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.devices).ToLower()}-{DeviceId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.devices);
}
