/*
 * Event linking an object to an account.
 */
namespace Galdelin.Domain.Events.Accounts.Objects;

public class ObjectAssignedToAccountEvent : BaseEvent
{
    public ObjectAssignedToAccountEvent()
    {
    }

    /// <summary>
    /// Stamps Author and a UTC EventDate from the current clock; the parameterless constructor
    /// leaves them for the caller to set.
    /// </summary>
    public ObjectAssignedToAccountEvent(
        Guid objectUniqueId,
        Guid accountUniqueId,
        string issuedBy
    )
    {
        ObjectId = objectUniqueId;
        AccountId = accountUniqueId;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid ObjectId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Stream is the objects prefix plus AccountId, shared by all object assignments and removals
    /// of that account.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixObjects}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixObjects;
}
