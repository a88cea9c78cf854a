/*
 * Base type holding one connection string, extended by the blob, event hub and service bus
 * settings.
 */
namespace Galdelin.Domain.Configuration
{
    public class ConnectionStringSettings
    {
        public string ConnectionString { get; set; }
    }
}
