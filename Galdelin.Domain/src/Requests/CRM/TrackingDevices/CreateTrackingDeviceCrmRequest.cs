/*
 * Describes a tracking device for the CRM: product, hardware, codes, IMEI, SIM card id and the
 * customer it is stocked for.
 */
namespace Galdelin.Domain.Requests.CRM.TrackingDevices;

public class CreateTrackingDeviceCrmRequest
{
    public string? Product { get; set; }

    public string? HardwareName { get; set; }

    public string? UnitCode { get; set; }

    /// <summary>
    /// Stored as a nullable long, so a textual IMEI that begins with zeros loses those zeros.
    /// </summary>
    public long? IMEI { get; set; }

    public string? ScmCode { get; set; }

    public string? ActivationCode { get; set; }

    public string? Temarks { get; set; }

    public string? SecurityCode { get; set; }

    public int? SimcardId { get; set; }

    public int? InStockForCustomerId { get; set; }
}
