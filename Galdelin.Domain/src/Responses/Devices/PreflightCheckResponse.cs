/*
 * Holds three test results. AllTestsPassed is computed on each read and is true only if all three
 * pass, so true, true, false gives false.
 */
namespace Galdelin.Domain.Responses.Devices;

public class PreflightCheckResponse
{
    public string SerialNumber { get; set; }
    public bool PassedCommunicationTest { get; set; }
    public bool PassedBatteryTest { get; set; }
    public bool PassedGpsTest { get; set; }

    public bool AllTestsPassed => PassedCommunicationTest && PassedBatteryTest && PassedGpsTest;
}
