/*
 * Event linking an object type to an account.
 */
namespace Galdelin.Domain.Events.Accounts.ObjectTypes;

public class ObjectTypeAssignedToAccountEvent : BaseEvent
{
    public ObjectTypeAssignedToAccountEvent()
    {
    }

    /// <summary>
    /// Stamps Author and a UTC EventDate; the ids are stored as given.
    /// </summary>
    public ObjectTypeAssignedToAccountEvent(
        Guid objectTypeUniqueId,
        Guid accountUniqueId,
        string issuedBy
    )
    {
        ObjectTypeId = objectTypeUniqueId;
        AccountId = accountUniqueId;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid ObjectTypeId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Keyed by AccountId under the object-types prefix, so every object type assignment for an
    /// account shares one stream.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixObjectTypes}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixObjectTypes;
}
