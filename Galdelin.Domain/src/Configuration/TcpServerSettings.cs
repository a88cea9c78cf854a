/*
 * TCP listener settings: a port, a flag for accepting commands, event hub and service bus targets,
 * a blob store, and polling and keep-alive options. The nullable timing values stay null when
 * unset.
 */
namespace Galdelin.Domain.Configuration
{
    public class TcpServerSettings
    {        
        public int Port { get; set; }
        public bool AcceptCommands { get; set; }
        public EventHubSettings LocationsEventHub { get; set; }
        public EventHubSettings EventsEventHub { get; set; }
        public ServiceBusSettings MobileRedServiceBus { get; set; }
        public ServiceBusSettings PointerServiceBus { get; set; }
        /// <summary>
        /// Plain int, so it is zero when unset.
        /// </summary>
        public int EventsBatchCount { get; set; }
        public BlobStorageSettings Blob { get; set; }
        public bool EnablePolling { get; set; }
        public int? PollInterval { get; set; }
        public bool EnableKeepAlive { get; set; }
        public int? KeepAliveTime { get; set; }
        public int? KeepAliveInterval { get; set; }
        public int? InactivityTimeout { get; set; }
    }
}
