/*
 * Blob storage target that inherits ConnectionString and names its container ContainerName.
 */
namespace Galdelin.Domain.Configuration
{
    public class BlobStorageSettings : ConnectionStringSettings
    {
        public string ContainerName { get; set; }
    }
}
