/*
 * Carries an object's edited details: its identity and owners, assigned accounts, users and
 * groups, reminder settings, alarm configuration, metadata, notification types and away mode. It
 * is tied to a single AccountId and written to the per-object stream.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Accounts.Objects;
using Galdelin.Domain.Storage.Objects;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectUpdatedEvent : BaseEvent, IAccountEvent
{
    public ObjectUpdatedEvent()
    {
    }
    
    public string? Name { get; set; }
    public Guid ObjectTypeId { get; set; }
    public Guid AlarmOwnerId { get; set; }
    public Guid InvoiceOwnerId { get; set; }
    public string? ANumber { get; set; }
    public string? MultiviewerName { get; set; }
    public int? Mileage { get; set; }
    public string? Comments { get; set; }
    /// <summary>
    /// Collections start empty rather than null, so readers can iterate them without null checks
    /// when nothing is assigned.
    /// </summary>
    public IList<Guid> AssignedAccounts { get; set; } = new List<Guid>();
    public IList<AccountUserLinkInfo> AssignedUsers { get; set; } = new List<AccountUserLinkInfo>();
    public IList<Guid> Groups { get; set; } = new List<Guid>();
    public int? RemindersFrom { get; set; }
    public int? RemindersForEvery { get; set; }
    public string? ReminderEmail { get; set; }
    public string? ReminderName { get; set; }
    /// <summary>
    /// Unlike the collections, this property has no initializer.
    /// </summary>
    public AlarmConfigurations AlarmsConfiguration {get;set;}
    public IList<SimpleMetadataInfo> Metadata {get;set;} = new List<SimpleMetadataInfo>();
    public ENotificationType Notifications { get; set; } = default;
    /// <summary>
    /// Nullable with a null default, so it can hold three states: null, true or false.
    /// </summary>
    public bool? AwayModeEnabled { get; set; } = default;

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
