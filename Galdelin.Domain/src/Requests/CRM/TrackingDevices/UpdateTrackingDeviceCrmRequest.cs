/*
 * Has the same fields as the create variant, property for property, with no identifier of its own.
 */
namespace Galdelin.Domain.Requests.CRM.TrackingDevices;

public class UpdateTrackingDeviceCrmRequest
{
    public string? Product { get; set; }

    public string? HardwareName { get; set; }

    public string? UnitCode { get; set; }

    /// <summary>
    /// A nullable long as in the create variant, so leading zeros of an IMEI are not kept.
    /// </summary>
    public long? IMEI { get; set; }

    public string? ScmCode { get; set; }

    public string? ActivationCode { get; set; }

    public string? Temarks { get; set; }

    public string? SecurityCode { get; set; }

    public int? SimcardId { get; set; }

    public int? InStockForCustomerId { get; set; }
}
