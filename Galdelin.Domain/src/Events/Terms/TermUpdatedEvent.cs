/*
 * Records a changed terms link or white-label id in the same "terms-{UniqueId}" stream, under the
 * accounts category.
 */
using System;

namespace Galdelin.Domain.Events.Terms
{
    public class TermUpdatedEvent : BaseEvent
    {
        public Guid UniqueId { get; set; }
        public string Link { get; set; }
        public long? WhiteLabelConfigurationId { get; set; }


        public TermUpdatedEvent()
        {
        }

        public override string StreamId => $"terms-{UniqueId}";

        public override string EventCategory => "accounts";
    }
}
