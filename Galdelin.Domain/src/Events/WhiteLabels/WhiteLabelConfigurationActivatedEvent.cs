/*
 * Records activation of a white-label configuration in its "white-labels-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.WhiteLabels
{
    public class WhiteLabelConfigurationActivatedEvent : BaseEvent, IHasUniqueId
    {
        public WhiteLabelConfigurationActivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"white-labels-{UniqueId}";

        public override string EventCategory => "white-labels";
    }
}
