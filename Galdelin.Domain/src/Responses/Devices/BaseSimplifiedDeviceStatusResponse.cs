/*
 * Carries one reported device status value under an enum key, with optional time and text value.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Devices
{
    public class BaseSimplifiedDeviceStatusResponse
    {
        public EDeviceStatusKey Key { get; set; }
        public DateTime? Reported { get; set; }
        public string? ReportedValue { get; set; }
    }
}
