/*
 * Records a failed CRM create of an order-detail tracked object. It holds the product, hardware
 * name, unit code, IMEI, SCM, activation and security codes, remarks, SIM card and import batch
 * ids, the stock customer, and sync and preflight markers as text, plus the error. It carries the
 * IHideFromSignalR trait and sits in the objects-prefixed stream keyed by UniqueId.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject;

public class OrderDetailsTrackedObjectCrmFailCreatedEvent : BaseEvent, IHideFromSignalR
{
    public OrderDetailsTrackedObjectCrmFailCreatedEvent() { }
    
    public int Id { get; set; }
    public string Product { get; set; }
    public string? HardwareName { get; set; }
    public string? UnitCode { get; set; }
    public long? Imei { get; set; }
    public string? ScmCode { get; set; }
    public string? ActivationCode { get; set; }
    public string? Remarks { get; set; }
    public string? SecurityCode { get; set; }
    public int? TrackingDeviceSimcardImportBatchId { get; set; }
    public int? SimcardId { get; set; }
    public int? InStockForCustomerId { get; set; }
    public string? SyncedToGaldelin { get; set; }
    public string? PreflightChecksOk { get; set; }

    public Guid UniqueId { get; set; }
    public string Error { get; set; }

    public override string StreamId => $"objects-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
