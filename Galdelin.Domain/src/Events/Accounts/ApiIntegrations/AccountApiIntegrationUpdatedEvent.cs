/*
 * Update event with the same fields as the creation event, streamed under AccountId, and also
 * marked IHasUniqueId.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.ApiIntegrations
{
    public class AccountApiIntegrationUpdatedEvent : AccountApiIntegrationCreatedEvent, IHasUniqueId
    {
        public AccountApiIntegrationUpdatedEvent() { }

        public override string StreamId => $"accounts-{AccountId}";
        public override string EventCategory => "accounts";
    }
}
