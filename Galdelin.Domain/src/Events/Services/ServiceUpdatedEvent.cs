/*
 * Carries a service's replacement name, details and field list in the same per-service stream as
 * its creation.
 */
using System;
using System.Collections.Generic;

using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Events.Services
{
    public class ServiceUpdatedEvent : BaseEvent, IHasUniqueId
    {
        public string Name { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// Starts as an empty list, so an update with no fields yields an empty collection, not
        /// null.
        /// </summary>
        public IList<FieldResponse> Fields { get; set; } = new List<FieldResponse>();
        public Guid UniqueId { get; set; }

        public ServiceUpdatedEvent()
        {
        }

        public override string StreamId => $"services-{UniqueId}";
        
        public override string EventCategory => "services";
    }
}
