/*
 * Adds no properties, so AccountId and all other settings come from the creation event, written to
 * the same per-configuration stream.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.WhiteLabels
{
    public class WhiteLabelConfigurationUpdatedEvent : WhiteLabelConfigurationCreatedEvent, IAccountEvent
    {
        public WhiteLabelConfigurationUpdatedEvent()
        {
        }
        
        public override string StreamId => $"white-labels-{UniqueId}";

        public override string EventCategory => "white-labels";
    }
}
