/*
 * Records removal of a field from a service. Besides being a notification, it is an
 * IRequest<bool>, so it can also be sent for a boolean reply.
 */
using MediatR;
using System;

namespace Galdelin.Domain.Events.Services.Fields
{
    public class FieldRemovedFromServiceEvent : BaseEvent, IRequest<bool>
    {
        public FieldRemovedFromServiceEvent()
        {
        }

        public Guid ServiceId { get; set; }
        public Guid FieldId { get; set; }
        
        public override string StreamId => $"services-{ServiceId}";

        public override string EventCategory => "services";
    }
}
