/*
 * Event removing a URL endpoint from an account identified by a long.
 */
namespace Galdelin.Domain.Events.Accounts.EndPoints;

public class EndPointRemovedFromAccountEvent : BaseEvent
{
    public EndPointRemovedFromAccountEvent()
    {
    }
    
    /// <summary>
    /// Maps a null accountId to 0 and a null url to an empty string, so this constructor never
    /// leaves Url null.
    /// </summary>
    public EndPointRemovedFromAccountEvent(
        long? accountId,
        string url,
        string issuedBy
    )
    {
        AccountId = accountId ?? default(long);
        Url = url ?? string.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }
    public long AccountId { get; set; }
    public string Url { get; set; }
    /// <summary>
    /// A null accountId therefore lands on the accounts prefix followed by "-0".
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
