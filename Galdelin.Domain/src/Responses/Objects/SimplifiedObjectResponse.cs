/*
 * Returns the lightweight object form with its status, mileage, alarm, notification, reminder and
 * working-hours settings and last reported values. It leaves out the nested collections and
 * references of the full object form, such as accounts, users, devices, installations, groups,
 * location and certificates.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Groups;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.WorkingHours;

namespace Galdelin.Domain.Responses.Objects
{
    public class SimplifiedObjectResponse : BasicObjectInformationResponse
    {
        public string Status { get; set; } = null!;
        public string? MultiviewerName { get; set; }
        public int? Mileage { get; set; }
        public string? Comments { get; set; }
        public AlarmConfigurations? AlarmsConfiguration { get; set; }
        /// <summary>
        /// Non-nullable but initialised to null, so it must be assigned before keys are read.
        /// </summary>
        public IDictionary<string, bool> Notifications { get; set; } = null!;
        public int? RemindersFrom { get; set; }
        public int? RemindersForEvery { get; set; }
        public string? ReminderEmail { get; set; }
        public string? ReminderName { get; set; }
        public int? MileageCorrection { get; set; }
        public DateTime? CorrectionDate { get; set; }
        /// <summary>
        /// Has no default here, so it stays null unless set, unlike the full form's false.
        /// </summary>
        public bool? IsWorkingHoursOverriden { get; set; }
        public string? WorkingHoursType { get; set; } = null!;
        /// <summary>
        /// Starts empty so working hours can be added directly.
        /// </summary>
        public IList<WorkingHoursResponse> WorkingHours { get; set; } = new List<WorkingHoursResponse>();
        /// <summary>
        /// The last reported mileage, speed and ignition values are nullable and stay null when
        /// nothing was reported.
        /// </summary>
        public int? LastReportedMileage { get; set; }
        public DateTime? LastReportedMileageDate { get; set; }
        public double? LastReportedSpeed { get; set; }
        public DateTime? LastReportedSpeedDate { get; set; }
        public bool? IgnitionOn { get; set; }
    }
}
