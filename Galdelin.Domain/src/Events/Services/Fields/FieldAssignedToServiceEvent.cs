/*
 * Records that a field was attached to a service, appended to "services-{ServiceId}".
 */
using System;

namespace Galdelin.Domain.Events.Services.Fields
{
    public class FieldAssignedToServiceEvent : BaseEvent
    {
        public FieldAssignedToServiceEvent()
        {
        }

        public Guid ServiceId { get; set; }
        public Guid FieldId { get; set; }
        
        public override string StreamId => $"services-{ServiceId}";

        public override string EventCategory => "services";
    }
}
