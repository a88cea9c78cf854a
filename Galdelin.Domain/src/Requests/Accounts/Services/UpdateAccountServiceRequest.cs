/*
 * Updates one service on an account with its subscription entries.
 */
namespace Galdelin.Domain.Requests.Accounts.Services;

public class UpdateAccountServiceRequest : BaseRequest
{
   public Guid ServiceId { get; set; }
   /// <summary>
   /// The list starts empty, so readers never get null from the default.
   /// </summary>
   public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();
}
