/*
 * Reported form of a voltage threshold change. It inherits all fields and the stream of the
 * requested event and differs only by type.
 */
namespace Galdelin.Domain.Events.Devices.VoltageThreshold;

public class DeviceVoltageThresholdChangeReportedEvent : DeviceVoltageThresholdChangeRequestedEvent
{
}
