/*
 * Notification bit flags. Values combine, for example GeofenceIn | IgnitionOn equals 17, and the
 * highest flag is 256.
 */
namespace Galdelin.Domain.Enums;

[Flags]
public enum ENotificationType
{
    None = 0,
    GeofenceIn = 1 << 0,
    GeofenceOut = 1 << 1,
    GeofenceInOutsideWorkingHours = 1 << 2,
    GeofenceOutOutsideWorkingHours = 1 << 3,
    IgnitionOn = 1 << 4,
    IgnitionOff = 1 << 5,
    LowFuel = 1 << 6,
    NewTripStarted = 1 << 7,
    PrivateOrBusinessEndTripReminder = 1 << 8
}
