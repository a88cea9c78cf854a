/*
 * Ingestion endpoint URL with an optional port that is null when unset.
 */
namespace Galdelin.Domain.Configuration
{
    public class IngestionSettings
    {
        public string Url { get; set; }
        public int? Port { get; set; }
    }
}
