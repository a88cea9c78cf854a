/*
 * Records activation of a report history under the "accounts-{UniqueId}" stream and the accounts
 * category.
 */
using System;

namespace Galdelin.Domain.Events.Reports
{
    public class ReportHistoryActivatedEvent : BaseEvent, IHasUniqueId
    {
        public ReportHistoryActivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"accounts-{UniqueId}";
        
        public override string EventCategory => "accounts";
    }
}
