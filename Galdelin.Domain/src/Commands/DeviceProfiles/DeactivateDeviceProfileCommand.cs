/*
 * Device-profile deactivation command on the shared deactivate base; the parameterless constructor
 * leaves the issuer empty.
 */
namespace Galdelin.Domain.Commands.DeviceProfiles;

public class DeactivateDeviceProfileCommand : BaseDeactivateCommand
{
    public DeactivateDeviceProfileCommand(string issuedBy) : base(issuedBy)
    {
    }

    public DeactivateDeviceProfileCommand() : base(string.Empty)
    {
    }
}
