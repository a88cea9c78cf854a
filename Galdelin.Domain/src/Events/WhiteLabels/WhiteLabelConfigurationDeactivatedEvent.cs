/*
 * Records deactivation of a white-label configuration in its "white-labels-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.WhiteLabels
{
    public class WhiteLabelConfigurationDeactivatedEvent : BaseEvent, IHasUniqueId
    {
        public WhiteLabelConfigurationDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"white-labels-{UniqueId}";
        
        public override string EventCategory => "white-labels";
    }
}
