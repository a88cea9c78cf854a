/*
 * Device-profile activation command on the shared activate base; the parameterless constructor
 * leaves the issuer empty.
 */
namespace Galdelin.Domain.Commands.DeviceProfiles;

public class ActivateDeviceProfileCommand : BaseActivateCommand
{
    public ActivateDeviceProfileCommand(string issuedBy) : base(issuedBy)
    {
    }

    public ActivateDeviceProfileCommand() : base(string.Empty)
    {
    }
}
