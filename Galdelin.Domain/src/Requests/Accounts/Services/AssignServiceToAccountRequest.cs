/*
 * Pairs a service id with its subscription entries; the list starts empty rather than null.
 */
namespace Galdelin.Domain.Requests.Accounts.Services;

public class AssignServiceToAccountRequest : BaseRequest
{
    public Guid ServiceId { get; set; }
    public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();
}
