/*
 * Records deactivation of a subscription in its "subscriptions-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Subscriptions
{
    public class SubscriptionDeactivatedEvent : BaseEvent
    {
        public SubscriptionDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"subscriptions-{UniqueId}";
        
        public override string EventCategory => "subscriptions";
    }
}
