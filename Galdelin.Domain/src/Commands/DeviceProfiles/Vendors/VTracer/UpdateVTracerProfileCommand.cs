/*
 * Adds the provisioned ELpWanNetworks and an external profile id to UpdateDeviceProfileCommand, so
 * the update is keyed and routed by UniqueId.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Commands.DeviceProfiles.Vendors.VTracer
{
    public class UpdateVTracerProfileCommand : UpdateDeviceProfileCommand
    {
        public IList<ELpWanNetworks> ProvisionedNetworks { get; set; }
        public Guid ExternalProfileId { get; set; }
        public UpdateVTracerProfileCommand(string issuedBy) : base(issuedBy)
        {
        }
    }
}
