/*
 * Reported form of the immobilizer status change. It inherits every field and the stream of the
 * requested event, and differs only by its type.
 */
namespace Galdelin.Domain.Events.Devices.Immobilizer;

public class DeviceImmobilizerStatusChangeReportedEvent : DeviceImmobilizerStatusChangeRequestedEvent
{
}
