/*
 * Records that an alarm was cleared. It holds the reason's Guid, a free-text comment, importance
 * and origin flags and an optional delay, carries the IAdminGlobalEvent trait and lands in the
 * alarm's stream.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmClearedEvent : BaseEvent, IAdminGlobalEvent
{
    public AlarmClearedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid Reason { get; set; }
    public string Comment { get; set; }
    public bool IsImportant { get; set; }
    public bool IsFromAccount { get; set; }
    /// <summary>
    /// Nullable, and stays null when the producer does not set it.
    /// </summary>
    public int? Delay { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
