/*
 * Subscription key and base URL pair, reused in Settings for several external APIs.
 */
namespace Galdelin.Domain.Configuration
{
    public class AdminPortalApiSettings
    {
        public string SubscriptionKey { get; set; }
        public string BaseUrl { get; set; }
    }
}
