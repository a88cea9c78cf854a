/*
 * Storage targets for one ingestion path: a blob store and five event hubs. Three hubs are marked
 * legacy (normal, priority, spillway); the other two carry locations and events.
 */
namespace Galdelin.Domain.Configuration
{
    public class MVDataIngestionSettings
    {
        public BlobStorageSettings Blob { get; set; }
        public EventHubSettings LegacyEventHubNormal { get; set; }
        public EventHubSettings LegacyEventHubPriority { get; set; }
        public EventHubSettings LegacyEventHubSpillway { get; set; }
        public EventHubSettings LocationsEventHub { get; set; }
        public EventHubSettings EventsEventHub { get; set; }
    }
}
