/*
 * Emergency-mode command input; defaults ask for four messages thirty seconds apart.
 */
namespace Galdelin.Domain.Requests.Devices.Commands.EmergencyMode;

public class SendEmergencyModeRequest : BaseRequest
{
    public int NumberOfMessages { get; set; } = 4;
    public int IntervalInSeconds { get; set; } = 30; 
}
