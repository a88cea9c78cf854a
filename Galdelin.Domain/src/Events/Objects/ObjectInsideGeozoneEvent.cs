/*
 * Extends an object location report with a geozone id and an inside or outside flag, and reuses
 * the parent's per-object stream id.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectInsideGeozoneEvent : ObjectLocationReportedEvent, IHideFromSignalR
{
    public ObjectInsideGeozoneEvent()
    {
    }
    
    public Guid GeozoneUniqueId { get; set; }
    public bool IsInGeozone { get; set; } = default;
    public Guid AccountId { get; set; }
}
