/*
 * Records a product successfully updated in the CRM. It mirrors the failed update event without
 * Error, and is written to the device stream for the current UTC month.
 */
namespace Galdelin.Domain.Events.CRM.Products;

using Galdelin.Domain.Traits;
public class ProductCrmSuccessUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Composed on each access as "devices-", then the hyphenated UniqueId, then the four-digit
    /// year and two-digit month in UTC. Two reads on either side of a month boundary yield
    /// different names.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public int Id { get; set; }
    public string Product { get; set; }
    public string HardwareName { get; set; }
    public string UnitCode { get; set; }
    public long? Imei { get; set; }
    public string ScmCode { get; set; }
    public string ActivationCode { get; set; }
    public string Remarks { get; set; }
    public string SecurityCode { get; set; }
    public int? ProductSimcardImportBatchId { get; set; }
    public int? SimcardId { get; set; }
    public int? InStockForCustomerId { get; set; }
    public string SyncedToGaldelin { get; set; }
    public string PreflightChecksOk { get; set; }
    public Guid UniqueId { get; set; }
}
