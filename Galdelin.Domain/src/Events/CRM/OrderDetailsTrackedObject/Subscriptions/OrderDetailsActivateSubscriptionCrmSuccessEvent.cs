/*
 * Records a successful CRM subscription activation for a device and account, and carries an Error
 * property as well.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject.Subscriptions;

public class OrderDetailsActivateSubscriptionCrmSuccessEvent : BaseEvent, IHideFromSignalR
{
    public OrderDetailsActivateSubscriptionCrmSuccessEvent() { }
    public Guid SubscriptionId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid AccountId { get; set; }
    public string Error { get; set; }

    /// <summary>
    /// Uses the same monthly device stream as the failure event, evaluated from UtcNow whenever the
    /// id is read.
    /// </summary>
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.devices).ToLower()}-{DeviceId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.devices);
}
