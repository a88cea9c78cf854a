/*
 * Event removing a geozone from an account.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Geozones;

public class GeozoneRemovedFromAccountEvent : BaseEvent, IAccountEvent
{
    /// <summary>
    /// Converts null ids to Guid.Empty and stamps the author and current UTC time; the
    /// parameterless constructor leaves all of these unset.
    /// </summary>
    public GeozoneRemovedFromAccountEvent(
        Guid? geozoneUniqueId,
        Guid? accountUniqueId,
        string issuedBy)
    {
        GeozoneId = geozoneUniqueId ?? Guid.Empty;
        AccountId = accountUniqueId ?? Guid.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public GeozoneRemovedFromAccountEvent()
    {
    }

    public Guid GeozoneId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Same accounts-prefixed AccountId stream as the geozone creation and update events.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
