/*
 * Update counterpart of the object type create input, with the same fields plus a UniqueId; it
 * reuses DeviceTypeProfileRequest from that input.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.ObjectTypes
{
    public class UpdateObjectTypeRequest : BaseUpdateRequest, IHasUniqueId
    {
        public string Name { get; set; }
        public Guid ParentObjectId { get; set; }
        public Guid IconId { get; set; }
        public IList<DeviceTypeProfileRequest> DeviceTypes { get; set; }

        public IList<Guid> Fields { get; set; }
        public IList<Guid> Services { get; set; }

        public Guid UniqueId { get; set; }
    }
}
