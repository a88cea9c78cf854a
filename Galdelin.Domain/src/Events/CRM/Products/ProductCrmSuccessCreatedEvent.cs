/*
 * Records a product successfully created in the CRM. It has the same fields as the failed create
 * event except Error, and lands in the same monthly device stream.
 */
namespace Galdelin.Domain.Events.CRM.Products;

using Galdelin.Domain.Traits;
public class ProductCrmSuccessCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// The year-and-month suffix comes from DateTime.UtcNow at the moment of reading, so events for
    /// one UniqueId are split into one stream per calendar month.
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
