/*
 * Records deactivation of a service in its "services-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Services
{
    public class ServiceDeactivatedEvent : BaseEvent
    {
        public ServiceDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"services-{UniqueId}";
        
        public override string EventCategory => "services";
    }
}
