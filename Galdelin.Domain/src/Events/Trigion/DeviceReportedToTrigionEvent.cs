/*
 * Records that a device's alarm was reported to Trigion. The stream is split per device and per
 * calendar month.
 */
using System;

namespace Galdelin.Domain.Events.Trigion
{
    public class DeviceReportedToTrigionEvent : BaseEvent
    {
        public DeviceReportedToTrigionEvent()
        {
        }

        public string SerialNumber { get; set; }
        public Guid UniqueId { get; set; }
        public Guid AlarmId { get; set; }

        /// <summary>
        /// The month suffix comes from the clock when the property is read, not from EventDate, so
        /// reads in different months give different keys.
        /// </summary>
        public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
        public override string EventCategory => "devices";
    }
}
