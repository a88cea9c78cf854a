/*
 * Records a tracking device successfully updated in the CRM. It carries the device's fields and is
 * appended to the device stream for the current UTC month.
 */
namespace Galdelin.Domain.Events.CRM.TrackingDevices;

using Galdelin.Domain.Traits;
public class TrackingDeviceCrmSuccessUpdatedEvent : BaseEvent, IHideFromSignalR
{
    /// <summary>
    /// Formed as "devices-{UniqueId}-" plus the UTC four-digit year and zero-padded month,
    /// evaluated whenever the property is read.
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
