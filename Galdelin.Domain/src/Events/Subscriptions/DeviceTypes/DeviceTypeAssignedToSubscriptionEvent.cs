/*
 * Records a device type linked to a subscription: the stream is per subscription, but the category
 * is "accounts".
 */
using System;

namespace Galdelin.Domain.Events.Subscriptions.DeviceTypes
{
    public class DeviceTypeAssignedToSubscriptionEvent : BaseEvent
    {
        public DeviceTypeAssignedToSubscriptionEvent()
        {
        }

        public Guid DeviceTypeId { get; set; }
        public Guid SubscriptionId { get; set; }
        
        public override string StreamId => $"subscriptions-{SubscriptionId}";
        
        public override string EventCategory => "accounts";
    }
}
