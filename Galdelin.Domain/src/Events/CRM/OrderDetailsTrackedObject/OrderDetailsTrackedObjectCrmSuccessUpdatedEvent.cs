/*
 * Records a successful CRM update of an order-detail tracked object, with the same product,
 * hardware, code, SIM card, batch, stock and sync fields as the create event. It carries the
 * IHideFromSignalR trait and shares the "objects-{UniqueId}" stream.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject;

public class OrderDetailsTrackedObjectCrmSuccessUpdatedEvent : BaseEvent, IHideFromSignalR
{
    public OrderDetailsTrackedObjectCrmSuccessUpdatedEvent()
    {
    }
    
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
    
    public override string StreamId => $"objects-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
