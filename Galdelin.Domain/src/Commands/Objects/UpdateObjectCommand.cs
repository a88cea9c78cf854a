/*
 * Request, answered with a bool, that carries an object's editable state: name and type, linked
 * accounts, users and groups, alarm and invoice owners, reminders, notification and alarm
 * settings, dynamic metadata, working hours, status and away mode. It is tagged for the billing,
 * core, transport and notification queues on the core primary exchange. List properties start as
 * empty lists; MessageId is a new GUID on each read, while routing keeps one object's updates
 * under its UniqueId.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Accounts.Objects;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Objects;
using Galdelin.Domain.WorkingHours;
using MediatR;

namespace Galdelin.Domain.Commands.Objects;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateObjectCommandQueueNames.BillingService)]
[Queue(QueueConsts.UpdateObjectCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateObjectCommandQueueNames.TransportService)]
[Queue(QueueConsts.UpdateObjectCommandQueueNames.NotificationService)]
public class UpdateObjectCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public Guid ObjectTypeId { get; set; }
    public IList<Guid> Accounts { get; set; } = new List<Guid>();
    public Guid AlarmOwnerId { get; set; }
    public Guid InvoiceOwnerId { get; set; }
    public string ANumber { get; set; }
    public string MultiviewerName { get; set; }
    public int? Mileage { get; set; }
    public string Comments { get; set; }
    public int? RemindersFrom { get; set; }
    public int? RemindersForEvery { get; set; }
    public string ReminderEmail { get; set; }
    public string ReminderName { get; set; }
    public ENotificationType Notifications { get; set; }
    public AlarmConfigurations AlarmsConfiguration { get; set; }
    public IList<AccountUserLinkInfo> Users { get; set; } = new List<AccountUserLinkInfo>();
    public IList<Guid> Groups { get; set; } = new List<Guid>();
    public IList<DynamicFieldValue> Metadata { get; set; } = new List<DynamicFieldValue>();
    public EWorkingHoursType WorkingHoursType { get; set; }
    public WorkingHoursScheduleInfo WorkingHours { get; set; }
    /// <summary>
    /// This property and HasCustomAlarmConfiguration are nullable but default to false rather than
    /// null, so an unset value reads as false.
    /// </summary>
    public bool? IsWorkingHoursOverriden { get; set; } = false;
    public EObjectStatus? Status { get; set; }
    public bool? HasCustomAlarmConfiguration { get; set; } = false;
    public bool? AwayModeEnabled { get; set; }

    public UpdateObjectCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
    public Guid AccountId { get; set; }
}
