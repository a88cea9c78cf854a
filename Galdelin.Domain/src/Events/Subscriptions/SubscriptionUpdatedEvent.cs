/*
 * Carries the full replacement terms of a subscription, with the same fields as
 * SubscriptionCreatedEvent, though it is declared separately rather than inherited.
 */
using System;
using System.Collections.Generic;

using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Subscriptions
{
    public class SubscriptionUpdatedEvent : BaseEvent, IHasUniqueId
    {
        public string Name { get; set; }
        public string Details { get; set; }
        public ESubscriptionType SubscriptionType { get; set; }
        public EPaymentType PaymentType { get; set; }
        public int DurationInMonths { get; set; }
        public ECurrency Currency { get; set; }
        public double ValuePerMonth { get; set; }
        /// <summary>
        /// Starts as an empty list, so an update with no device types gives an empty collection,
        /// not null.
        /// </summary>
        public IList<Guid> DeviceTypes { get; set; } = new List<Guid>();
        public Guid Service { get; set; }
        public AlarmConfigurations AlarmsConfiguration { get; set; }
        public Guid UniqueId { get; set; }
        public long? BoboProductId { get; set; }

        public SubscriptionUpdatedEvent()
        {
        }

        /// <summary>
        /// Writes to the same per-subscription stream as the creation event.
        /// </summary>
        public override string StreamId => $"subscriptions-{UniqueId}";

        public override string EventCategory => "subscriptions";
    }
}
