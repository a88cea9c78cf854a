/*
 * Extends CreateDeviceProfileCommand with the ELpWanNetworks to provision and an external profile
 * id, the same fields as UpdateVTracerProfileCommand.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Commands.DeviceProfiles.Vendors.VTracer
{
    public class CreateVTracerProfileCommand : CreateDeviceProfileCommand
    {
        public IList<ELpWanNetworks> ProvisionedNetworks { get; set; }
        public Guid ExternalProfileId { get; set; }
        public CreateVTracerProfileCommand(string issuedBy) : base(issuedBy)
        {
        }
    }
}
