/*
 * Event unlinking an object from an account.
 */
namespace Galdelin.Domain.Events.Accounts.Objects;

public class ObjectRemovedFromAccountEvent : BaseEvent
{
    public ObjectRemovedFromAccountEvent()
    {
    }

    /// <summary>
    /// Nullable ids become Guid.Empty, so the event always holds concrete ids; the author and UTC
    /// time are stamped here.
    /// </summary>
    public ObjectRemovedFromAccountEvent(Guid? objectUniqueId, Guid? accountUniqueId, string issuedBy)
    {
        ObjectId = objectUniqueId ?? Guid.Empty;
        AccountId = accountUniqueId ?? Guid.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid ObjectId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Same objects-prefixed AccountId stream as the assignment event.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixObjects}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixObjects;
}
