/*
 * Event updating a user's membership of an account: role, optional key, alarm-contact flag and
 * which objects the user is linked to.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Users;

public class AccountUserUpdatedEvent : BaseEvent, IAccountEvent, IUserEvent
{
    public AccountUserUpdatedEvent()
    {
    }

    /// <summary>
    /// Copies each argument as given, so a null linkedToAllObjects overrides the true default;
    /// Priority is not a parameter and keeps int.MaxValue.
    /// </summary>
    public AccountUserUpdatedEvent(
        Guid userId,
        Guid accountId,
        Guid? key,
        Guid role,
        bool isAlarmContact,
        bool? linkedToAllObjects,
        IList<Guid> linkedObjects,
        string issuedBy)
    {
        UserId = userId;
        AccountId = accountId;
        Key = key;
        Role = role;
        IsAlarmContact = isAlarmContact;
        LinkedObjects = linkedObjects;
        LinkedToAllObjects = linkedToAllObjects;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid UserId { get; set; }
    public Guid AccountId { get; set; }
    public Guid Role { get; set; }
    public Guid? Key { get; set; }
    public bool IsAlarmContact { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null unless the constructor or a setter supplies it.
    /// </summary>
    public IList<Guid> LinkedObjects { get; set; }
    /// <summary>
    /// The true default only survives on the parameterless-constructor path.
    /// </summary>
    public bool? LinkedToAllObjects { get; set; } = true;
    public int? Priority { get; set; } = int.MaxValue;
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
