/*
 * Records a product whose update in the CRM failed. It has the same fields and monthly device
 * stream as the failed create, with Error holding the reason.
 */
namespace Galdelin.Domain.Events.CRM.Products;

using Galdelin.Domain.Traits;
public class ProductCrmFailUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Evaluated at read time from the UTC clock, giving "devices-", then the UniqueId, then the
    /// year and a zero-padded month. A read in month 11 ends in "11" and a read in month 3 ends in
    /// "03".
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
    public string Error { get; set; }
}
