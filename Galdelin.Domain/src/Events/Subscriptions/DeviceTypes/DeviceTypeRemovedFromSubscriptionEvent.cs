/*
 * Records a device type unlinked from a subscription: the stream is per subscription, and the
 * category is "accounts".
 */
using System;

namespace Galdelin.Domain.Events.Subscriptions.DeviceTypes
{
    public class DeviceTypeRemovedFromSubscriptionEvent : BaseEvent
    {
        public DeviceTypeRemovedFromSubscriptionEvent()
        {
        }

        public Guid DeviceTypeId { get; set; }
        public Guid SubscriptionId { get; set; }
        
        public override string StreamId => $"subscriptions-{SubscriptionId}";
        
        public override string EventCategory => "accounts";
    }
}
