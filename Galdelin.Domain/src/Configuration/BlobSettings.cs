/*
 * Connection string and container name for one blob storage location.
 */
namespace Galdelin.Domain.Configuration
{
    public class BlobSettings
    {
        public string ConnectionString { get; set; }
        public string Container { get; set; }
    }
}
