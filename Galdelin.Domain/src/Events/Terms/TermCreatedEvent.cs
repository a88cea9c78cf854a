/*
 * Records a new terms document link, optionally tied to a white-label configuration id, in the
 * "terms-{UniqueId}" stream under the accounts category.
 */
using System;

namespace Galdelin.Domain.Events.Terms
{
    public class TermCreatedEvent : BaseEvent
    {
        public Guid UniqueId { get; set; }
        public string Link { get; set; }
        public long? WhiteLabelConfigurationId { get; set; }
        
        public TermCreatedEvent()
        {
        }

        public override string StreamId => $"terms-{UniqueId}";

        public override string EventCategory => "accounts";
    }
}
