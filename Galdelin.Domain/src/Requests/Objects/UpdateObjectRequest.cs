/*
 * Input for updating an object: its name and type, alarm and invoice owners, linked accounts,
 * users and groups, mileage, comments and dynamic metadata, reminder settings, notification and
 * alarm configuration, away mode, and working hours. UniqueId names the target.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Requests.Id;

using System.Text.Json.Serialization;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Accounts.Objects;
using Galdelin.Domain.WorkingHours;

namespace Galdelin.Domain.Requests.Objects;

public class UpdateObjectRequest : BaseUpdateRequest, IHasUniqueId
{
    public string Name { get; set; } = default!;
    public Guid ObjectTypeId { get; set; } = default!;
    public Guid AlarmOwnerId { get; set; } = default!;
    public Guid InvoiceOwnerId { get; set; } = default!;
    public string? ANumber { get; set; }
    public string? MultiviewerName { get; set; }
    /// <summary>
    /// These three lists start empty, so omitting them leaves empty lists; only an explicit null
    /// makes them null.
    /// </summary>
    public IList<Guid>? Accounts { get; set; } = new List<Guid>();
    public IList<AccountUserLinkInfo>? Users { get; set; } = new List<AccountUserLinkInfo>();
    public IList<Guid>? Groups { get; set; } = new List<Guid>();
    public int? Mileage { get; set; }
    public string? Comments { get; set; }
    public IList<DynamicFieldValue>? Metadata { get; set; }
    public int? RemindersFrom { get; set; }
    public int? RemindersForEvery { get; set; }
    public string? ReminderEmail { get; set; }
    public string? ReminderName { get; set; }
    /// <summary>
    /// Starts as false rather than null when omitted.
    /// </summary>
    public bool? IsWorkingHoursOverriden { get; set; } = false;
    public NotificationConfigurationInfo? Notifications { get; set; }
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
    public bool? HasCustomAlarmConfiguration { get; set; } = false;
    public bool? AwayModeEnabled { get; set; }
    /// <summary>
    /// Serialized as the enum member name instead of its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public EWorkingHoursType WorkingHoursType { get; set; }
    public WorkingHoursScheduleInfo? WorkingHours { get; set; }
    public Guid UniqueId { get; set; }
}
