/*
 * Base for every domain event: each instance is a MediatR notification and a Cosmos item.
 * Subclasses supply the stream key and category, and this class carries identity, authorship,
 * timing and storage metadata.
 */
using MediatR;
using System;
using System.Text.Json.Serialization;
using Galdelin.Domain.Storage;

namespace Galdelin.Domain.Events
{
    public abstract class BaseEvent : INotification, ICosmosItem
    {
        /// <summary>
        /// Each new instance gets a fresh Guid unless a setter or deserializer overwrites it.
        /// </summary>
        public Guid EventId { get; set; } = Guid.NewGuid();

        [JsonConstructor]
        protected BaseEvent()
        {
        }

        public string Author { get; set; }

        /// <summary>
        /// Yields the runtime class name, e.g. "RideCompletedEvent".
        /// </summary>
        public string EventName => GetType().Name;

        public DateTime EventDate { get; set; }
        
        public abstract string StreamId { get; }
        
        public abstract string EventCategory { get; }

        public Guid? CommandId { get; set; }
        
        public long _ts { get; set; }
        
        public string _etag { get; set; }
        
        public DateTime? EventEnqueuedUtcTime { get; set; }
        
        public DateTime? EventProcessedUtcTime { get; set; }
    }
}
