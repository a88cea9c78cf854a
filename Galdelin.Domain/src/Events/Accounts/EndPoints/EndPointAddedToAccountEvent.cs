/*
 * Event adding a URL endpoint to an account whose id here is a long, not a Guid as in most
 * neighbouring events.
 */
namespace Galdelin.Domain.Events.Accounts.EndPoints;

public class EndPointAddedToAccountEvent : BaseEvent
{
    public EndPointAddedToAccountEvent()
    {
    }
    
    /// <summary>
    /// Stamps Author and a UTC EventDate; the url is stored as given, null included.
    /// </summary>
    public EndPointAddedToAccountEvent(
        long accountUniqueId,
        string url,
        string issuedBy
    )
    {
        Url = url;
        AccountId = accountUniqueId;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }
    public string Url { get; set; }
    public long AccountId { get; set; }
    /// <summary>
    /// Example: AccountId 42 gives the accounts prefix followed by "-42".
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
