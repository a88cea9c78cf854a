/*
 * Immutable switches for each notification kind: geofence entry and exit (also outside working
 * hours), ignition, low fuel, trip start and end-trip reminder.
 */
using System.Text.Json.Serialization;
using Galdelin.Domain.Requests.Notifications;

namespace Galdelin.Domain.Requests.Objects;

public record NotificationConfigurationInfo(
    bool GeofenceIn,
    bool GeofenceOut,
    bool GeofenceInOutsideWorkingHours,
    bool GeofenceOutOutsideWorkingHours,
    bool IgnitionOn,
    bool IgnitionOff,
    bool LowFuel,
    bool NewTripStarted,
    bool PrivateOrBusinessEndTripReminder);
