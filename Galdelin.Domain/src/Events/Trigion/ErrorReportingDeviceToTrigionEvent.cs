/*
 * Records a failed Trigion report for a device's alarm, with the error text and status code. Its
 * stream is split per device and month.
 */
using System;

namespace Galdelin.Domain.Events.Trigion
{
    public class ErrorReportingDeviceToTrigionEvent : BaseEvent
    {
        public ErrorReportingDeviceToTrigionEvent()
        {
        }

        public string SerialNumber { get; set; }
        public Guid UniqueId { get; set; }
        public Guid AlarmId { get; set; }
        public string Error { get; set; }
        public int StatusCode { get; set; }

        /// <summary>
        /// The month suffix is taken from the UTC clock at read time, so the key depends on when
        /// StreamId is evaluated.
        /// </summary>
        public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
        public override string EventCategory => "devices";
    }
}
