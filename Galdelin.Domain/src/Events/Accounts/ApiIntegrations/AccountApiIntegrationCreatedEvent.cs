/*
 * Event recording a new API integration on an account, with its direction, type, credentials and
 * application id. Unlike the activation event, its stream is keyed by AccountId. It also
 * implements IAccountEvent.
 */
using Galdelin.Domain.Enums.ApiIntegrations;
using Galdelin.Domain.Traits;
using System;

namespace Galdelin.Domain.Events.Accounts.ApiIntegrations
{
    public class AccountApiIntegrationCreatedEvent : BaseEvent, IAccountEvent
    {
        public AccountApiIntegrationCreatedEvent() { }

        public Guid AccountId { get; set; }

        public Guid UniqueId { get; set; }

        public EApiDirection Direction { get; set; }

        public EApiType Type { get; set; }

        public string Username { get; set; }
        public string Password { get; set; }
        public string ApplicationId { get; set; }

        public override string StreamId => $"accounts-{AccountId}";
        public override string EventCategory => "accounts";
    }
}
