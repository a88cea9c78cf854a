/*
 * Activation report for a device identified by serial number and customer id, with an activation
 * time, an optional position and device health readings.
 */
namespace Galdelin.Domain.Requests.Devices.Sylevex;

public class ActivateSylevexSt2DeviceRequest : BaseRequest
{
    public string SerialNumber { get; set; } = default!;
    public string CustomerId { get; set; } = default!;
    public DateTime ActivationDate { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public string PhoneName { get; set; } = default!;
    public ushort Voltage { get; set; }
    /// <summary>
    /// The sbyte type limits values to -128..127.
    /// </summary>
    public sbyte Temperature { get; set; }
    public bool QCPassed { get; set; }
    public bool Joined { get; set; }
    public int Antenna { get; set; }
}
