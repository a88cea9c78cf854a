/*
 * Records a failed CRM update of an order-detail tracked object, with the same hardware, code, SIM
 * card, stock and sync fields as the create-failure event plus the error text. It carries the
 * IHideFromSignalR trait and is stored under "objects-{UniqueId}".
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject;

public class OrderDetailsTrackedObjectCrmFailUpdatedEvent : BaseEvent, IHideFromSignalR
{
    public OrderDetailsTrackedObjectCrmFailUpdatedEvent() { }
    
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
