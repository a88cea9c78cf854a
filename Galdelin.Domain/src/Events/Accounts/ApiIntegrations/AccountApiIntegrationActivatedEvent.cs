/*
 * Event marking an account API integration active, on a stream keyed by its UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.ApiIntegrations
{
    public class AccountApiIntegrationActivatedEvent  : BaseEvent
    {
        public AccountApiIntegrationActivatedEvent() { }

        public Guid UniqueId { get; set; }

        public override string StreamId => $"accounts-{UniqueId}";

        public override string EventCategory => "accounts";
    }
}
