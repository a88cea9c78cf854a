/*
 * Event hub target that adds a hub name and a subscription name to the inherited connection
 * string.
 */
namespace Galdelin.Domain.Configuration
{
    public class EventHubSettings : ConnectionStringSettings
    {
        public string EventHubName { get; set; }
        public string SubscriptionName { get; set; }
    }
}
