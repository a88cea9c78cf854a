/*
 * Records a tracking device whose CRM update failed. It has the same fields and stream as the
 * failed create, with the failure text in Error.
 */
namespace Galdelin.Domain.Events.CRM.TrackingDevices;

using Galdelin.Domain.Traits;
public class TrackingDeviceCrmFailUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Taken from the UTC clock on each access, so the same event object can report a different
    /// stream name once the month changes.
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
