/*
 * Time-tracking configuration input carrying only an optional voltage threshold.
 */
namespace Galdelin.Domain.Requests.Devices.Commands.TimeTracking;
public class ConfigureDeviceTimeTrackingRequest : BaseRequest
{
    public double? VoltageThreshold { get; set; }
}
