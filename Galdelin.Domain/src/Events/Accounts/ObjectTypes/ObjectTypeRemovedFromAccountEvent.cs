/*
 * Event unlinking an object type from an account.
 */
namespace Galdelin.Domain.Events.Accounts.ObjectTypes;

public class ObjectTypeRemovedFromAccountEvent : BaseEvent
{
    public ObjectTypeRemovedFromAccountEvent()
    {
    }

    /// <summary>
    /// Maps null ids to Guid.Empty, stores objectUniqueId as ObjectTypeId, and stamps the author
    /// and UTC time.
    /// </summary>
    public ObjectTypeRemovedFromAccountEvent(Guid? objectUniqueId, Guid? accountUniqueId, string issuedBy)
    {
        ObjectTypeId = objectUniqueId ?? Guid.Empty;
        AccountId = accountUniqueId ?? Guid.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid ObjectTypeId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Same stream as the assignment event, so adds and removals for an account's object types are
    /// kept together.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixObjectTypes}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixObjectTypes;
}
