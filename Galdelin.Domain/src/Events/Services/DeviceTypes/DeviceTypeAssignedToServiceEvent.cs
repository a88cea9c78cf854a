/*
 * Records that a device type was attached to a service module with a required flag, filed under
 * the service's stream, not the device type's.
 */
using System;

namespace Galdelin.Domain.Events.Services.DeviceTypes
{
    public class DeviceTypeAssignedToServiceEvent : BaseEvent
    {
        public DeviceTypeAssignedToServiceEvent()
        {
        }

        public Guid ServiceId { get; set; }
        public Guid DeviceTypeId { get; set; }
        public Guid ModuleId { get; set; }
        public bool IsRequired { get; set; }
        
        public override string StreamId => $"services-{ServiceId}";
        
        public override string EventCategory => "services";
    }
}
