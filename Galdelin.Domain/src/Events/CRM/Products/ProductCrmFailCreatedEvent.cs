/*
 * Records a product whose create in the CRM failed. It carries the product's fields so the attempt
 * can be inspected, and the failure text is kept in Error.
 */
namespace Galdelin.Domain.Events.CRM.Products;

using Galdelin.Domain.Traits;
public class ProductCrmFailCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Rebuilt on every read from "devices-", the hyphenated UniqueId and the current UTC
    /// four-digit year plus two-digit month. Month 7 ends in "07", so the stream name changes each
    /// month and depends on when it is read.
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
