/*
 * Records a tracking device successfully created in the CRM. It matches the failed create without
 * Error, so success and failure for one UniqueId share the monthly device stream.
 */
namespace Galdelin.Domain.Events.CRM.TrackingDevices;

using Galdelin.Domain.Traits;
public class TrackingDeviceCrmSuccessCreatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// The suffix is the UTC year and two-digit month at read time; for example, month 12 yields
    /// "12" and month 2 yields "02".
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
}
