/*
 * Carries a new subscription's terms: type, payment type, duration, currency and monthly value,
 * the linked device types and one service, and optional alarm configuration and product id.
 */
using System;
using System.Collections.Generic;

using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Subscriptions
{
    public class SubscriptionCreatedEvent : BaseEvent, IHasUniqueId
    {
        public string Name { get; set; }
        public string Details { get; set; }
        public ESubscriptionType SubscriptionType { get; set; }
        public EPaymentType PaymentType { get; set; }
        public int DurationInMonths { get; set; }
        public ECurrency Currency { get; set; }
        public double ValuePerMonth { get; set; }
        /// <summary>
        /// Starts as an empty list, so a subscription with no device types gives an empty
        /// collection, not null.
        /// </summary>
        public IList<Guid> DeviceTypes { get; set; } = new List<Guid>();
        public Guid Service { get; set; }
        public Guid UniqueId { get; set; }
        public AlarmConfigurations AlarmsConfiguration { get; set; }
        public long? BoboProductId { get; set; }

        public SubscriptionCreatedEvent()
        {
        }

        /// <summary>
        /// Shares the per-subscription stream with the activation, deactivation and update events.
        /// </summary>
        public override string StreamId => $"subscriptions-{UniqueId}";
        
        public override string EventCategory => "subscriptions";
    }
}
