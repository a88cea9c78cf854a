/*
 * Models a CRM tracking device with hardware identity, codes and nullable foreign-key ids.
 * SyncedToGaldelin and PreflightChecksOk are strings, not bools.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM.TrackingDevices;

public class TrackingDeviceCrmResponse
{
    public int Id { get; set; }
    public CrmBaseResponse Product { get; set; }
    public string HardwareName { get; set; }
    public string UnitCode { get; set; }
    /// <summary>
    /// Held as a number rather than text; a 15-digit IMEI fits well within the range of long.
    /// </summary>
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
}
