/*
 * Name and connection string that identify one notification hub.
 */
namespace Galdelin.Domain.Configuration
{
    public class AzureNotificationHubsSettings
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
    }
}
