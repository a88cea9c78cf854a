/*
 * Event adding a user to an account with role, optional key, alarm-contact flag and linked
 * objects; its fields match the update event except Priority.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Users;

public class UserAssignedToAccountEvent : BaseEvent, IUserEvent, IAccountEvent
{
    public UserAssignedToAccountEvent()
    {
    }

    /// <summary>
    /// Each argument is copied as given, so passing null for linkedToAllObjects replaces the true
    /// default.
    /// </summary>
    public UserAssignedToAccountEvent(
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
    /// Left null when the parameterless constructor is used and nothing assigns it.
    /// </summary>
    public IList<Guid> LinkedObjects { get; set; }
    public bool? LinkedToAllObjects { get; set; } = true;
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
