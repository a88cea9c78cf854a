/*
 * Update counterpart of the service create input with a UniqueId; it reuses DeviceModuleRequest
 * for the per-device-type modules.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Services
{
    public class UpdateServiceRequest : BaseUpdateRequest, IHasUniqueId
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public IList<Guid> Fields { get; set; }

        public IList<DeviceModuleRequest> DeviceTypes { get; set; }

        public Guid UniqueId { get; set; }
    }
}
