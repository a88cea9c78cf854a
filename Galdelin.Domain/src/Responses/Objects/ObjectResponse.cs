/*
 * Returns a full object (such as a tracked asset) with location, owning accounts, users, groups,
 * devices and installations. It also carries alarm, notification and reminder settings, mileage
 * with corrections, last reported speed and ignition, working hours, duplication links and
 * certificates. Some collections start as empty lists, others as null until a mapper fills them.
 * Check which before adding items.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.Accounts.Objects;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Groups;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Services;
using Galdelin.Domain.Responses.WorkingHours;

namespace Galdelin.Domain.Responses.Objects
{
    public class ObjectResponse : BasicObjectInformationResponse
    {
        /// <summary>
        /// Null when no position is known for the object.
        /// </summary>
        public LocationResponse? Location { get; set; }
        public string Status { get; set; } = null!;
        /// <summary>
        /// Marked non-nullable but initialised to null, so Accounts, Users and Groups must be
        /// assigned before use.
        /// </summary>
        public IList<AccountResponse> Accounts { get; set; } = null!;
        public IList<AccountUserLinkInfoResponse> Users { get; set; } = null!;
        public AccountResponse? AlarmOwner { get; set; }
        public AccountResponse? InvoiceOwner { get; set; }
        public ObjectTypeResponse ObjectType { get; set; } = null!;
        public ServiceResponse Service { get; set; } = null!;
        public string? MultiviewerName { get; set; }
        public int? Mileage { get; set; }
        public string? Comments { get; set; }
        public DateTime? InstallationDate { get; set; }
        public AlarmConfigurations? AlarmsConfiguration { get; set; }
        /// <summary>
        /// Maps a notification key to whether it is switched on; null until assigned.
        /// </summary>
        public IDictionary<string, bool> Notifications { get; set; } = null!;
        /// <summary>
        /// RemindersFrom and RemindersForEvery are nullable ints, so null means no reminder
        /// schedule is set.
        /// </summary>
        public int? RemindersFrom { get; set; }
        public int? RemindersForEvery { get; set; }
        public string? ReminderEmail { get; set; }
        public string? ReminderName { get; set; }
        /// <summary>
        /// MileageCorrection and CorrectionDate travel together with Mileage and
        /// LastReportedMileage.
        /// </summary>
        public int? MileageCorrection { get; set; }
        public DateTime? CorrectionDate { get; set; }
        /// <summary>
        /// Installations and Metadata are nullable and start as null, so read them with a null
        /// check.
        /// </summary>
        public IList<SimplifiedInstallationResponse>? Installations { get; set; } = null!;
        public IList<ObjectMetadataResponse>? Metadata { get; set; } = default!;
        /// <summary>
        /// Starts as an empty list, unlike Accounts and Groups.
        /// </summary>
        public IList<DeviceResponseWithoutObject> Devices { get; set; } = new List<DeviceResponseWithoutObject>();
        public IList<BaseGroupResponse> Groups { get; set; } = null!;
        /// <summary>
        /// Nullable but defaults to false, so a freshly built object reads false rather than null.
        /// </summary>
        public bool? IsWorkingHoursOverriden { get; set; } = false;
        /// <summary>
        /// OldObjects and DuplicatedObjects hold duplication links in each direction; both start
        /// empty.
        /// </summary>
        public IList<ObjectDuplicationInfoResponse> OldObjects { get; set; } = new List<ObjectDuplicationInfoResponse>();
        public IList<ObjectDuplicationInfoResponse> DuplicatedObjects { get; set; } = new List<ObjectDuplicationInfoResponse>();
        /// <summary>
        /// Nullable and starts as null.
        /// </summary>
        public string? WorkingHoursType { get; set; } = null!;
        public IList<WorkingHoursResponse> WorkingHours { get; set; } = new List<WorkingHoursResponse>();
        public int? LastReportedMileage { get; set; }
        public DateTime? LastReportedMileageDate { get; set; }
        public double? LastReportedSpeed { get; set; }
        public DateTime? LastReportedSpeedDate { get; set; }
        public bool? IgnitionOn { get; set; }
        /// <summary>
        /// Nullable but defaults to false.
        /// </summary>
        public bool? HasCustomAlarmConfiguration { get; set; } = false;
        /// <summary>
        /// Starts empty so certificates can be appended without a null check.
        /// </summary>
        public IList<ObjectCertificateResponse> Certificates { get; set; } = new List<ObjectCertificateResponse>();
    }
}
