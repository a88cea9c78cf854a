/*
 * Records activation of a service in its "services-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Services
{
    public class ServiceActivatedEvent : BaseEvent
    {
        public ServiceActivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"services-{UniqueId}";
        
        public override string EventCategory => "services";
    }
}
