/*
 * Carries a new service's name, details and field list in the "services-{UniqueId}" stream.
 */
using System;
using System.Collections.Generic;

using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Events.Services
{
    public class ServiceCreatedEvent : BaseEvent, IHasUniqueId
    {
        public string Name { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// Starts as an empty list, so a service with no fields serializes as an empty array, not
        /// null.
        /// </summary>
        public IList<FieldResponse> Fields { get; set; } = new List<FieldResponse>();
        public Guid UniqueId { get; set; }

        public ServiceCreatedEvent()
        {
        }

        public override string StreamId => $"services-{UniqueId}";
        
        public override string EventCategory => "services";
    }
}
