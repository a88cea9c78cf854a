/*
 * Records a tracking device whose create in the CRM failed. It has the same device fields as the
 * product events, but the import batch property is TrackingDeviceSimcardImportBatchId, and Error
 * holds the reason.
 */
namespace Galdelin.Domain.Events.CRM.TrackingDevices;

using Galdelin.Domain.Traits;
public class TrackingDeviceCrmFailCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Built when read: "devices-", then UniqueId, then the current UTC year and month, with the
    /// month zero-padded to two digits (month 5 gives "05").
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
    public int? TrackingDeviceSimcardImportBatchId { get; set; }
    public int? SimcardId { get; set; }
    public int? InStockForCustomerId { get; set; }
    public string SyncedToGaldelin { get; set; }
    public string PreflightChecksOk { get; set; }
    public Guid UniqueId { get; set; }
    public string Error { get; set; }
}
