/*
 * Records a new object of a given type, with its alarm and invoice owners, an optional device and
 * metadata, in the per-object stream.
 */
using Galdelin.Domain.Storage.Objects;

namespace Galdelin.Domain.Events.Objects;
public class ObjectCreatedEvent : BaseEvent
{
    public ObjectCreatedEvent()
    {
    }
    
    /// <summary>
    /// Unlike most ids in these events, DeviceId is a string here rather than a Guid.
    /// </summary>
    public string? DeviceId { get; set; }
    public Guid UniqueId { get; set; }
    public string? Comments { get; set; }
    public Guid ObjectTypeId { get; set; }
    public Guid AlarmOwnerId { get; set; }
    public Guid InvoiceOwnerId { get; set; }
    public IList<SimpleMetadataInfo> Metadata {get;set;} = new List<SimpleMetadataInfo>();
    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
