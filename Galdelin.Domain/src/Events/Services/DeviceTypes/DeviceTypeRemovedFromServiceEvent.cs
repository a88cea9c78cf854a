/*
 * Records that a device type was detached from a service module, keyed by ServiceId so it lands in
 * that service's stream.
 */
using System;

namespace Galdelin.Domain.Events.Services.DeviceTypes
{
    public class DeviceTypeRemovedFromServiceEvent : BaseEvent
    {
        public DeviceTypeRemovedFromServiceEvent()
        {
        }

        public Guid ServiceId { get; set; }
        public Guid DeviceTypeId { get; set; }
        public Guid ModuleId { get; set; }
        
        public override string StreamId => $"services-{ServiceId}";
        
        public override string EventCategory => "services";
    }
}
