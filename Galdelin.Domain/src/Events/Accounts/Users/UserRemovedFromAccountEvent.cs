/*
 * Event removing a user from an account, carrying the role, key and alarm-contact flag; unlike the
 * assignment and update events it has no linked objects and implements neither account nor user
 * trait.
 */
namespace Galdelin.Domain.Events.Accounts.Users;

public class UserRemovedFromAccountEvent : BaseEvent
{
    public UserRemovedFromAccountEvent()
    {
    }

    /// <summary>
    /// Ids are non-nullable here, unlike the other removal events, so there is no Guid.Empty
    /// fallback; the author and UTC time are stamped.
    /// </summary>
    public UserRemovedFromAccountEvent(
        Guid userId,
        Guid accountId,
        Guid? key,
        Guid role,
        bool isAlarmContact,
        string issuedBy)
    {
        UserId = userId;
        AccountId = accountId;
        Key = key;
        Role = role;
        IsAlarmContact = isAlarmContact;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid UserId { get; set; }
    public Guid AccountId { get; set; }
    public Guid Role { get; set; }
    public Guid? Key { get; set; }
    public bool IsAlarmContact { get; set; }
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
