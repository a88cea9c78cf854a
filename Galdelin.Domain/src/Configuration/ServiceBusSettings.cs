/*
 * Service Bus target that adds Name and SubscriptionName to the inherited connection string.
 */
namespace Galdelin.Domain.Configuration
{
    public class ServiceBusSettings : ConnectionStringSettings
    {
        public string Name { get; set; }
        public string SubscriptionName { get; set; }
    }
}
