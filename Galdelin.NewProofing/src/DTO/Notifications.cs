/*
 * Holds one nullable bool per notification type, covering geofence entry and exit (also outside
 * working hours), ignition on and off, low fuel and trip events.
 */
namespace Galdelin.NewProofing.DTO
{
    public class Notifications
    {
        public bool? GeofenceIn { get; set; }
        public bool? GeofenceOut { get; set; }
        public bool? GeofenceInOutsideWorkingHours { get; set; }
        public bool? GeofenceOutOutsideWorkingHours { get; set; }
        public bool? IgnitionOn { get; set; }
        public bool? IgnitionOff { get; set; }
        public bool? FuelLow { get; set; }
        public bool? NewTripStarted { get; set; }
        public bool? PrivateBusinessEndTripReminder { get; set; }
    }
}
