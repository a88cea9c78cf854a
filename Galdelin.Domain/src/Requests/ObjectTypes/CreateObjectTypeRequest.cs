/*
 * Input for creating an object type: a name, parent, icon, field and service ids, and
 * per-device-type default profiles that each carry a CAN file reference.
 */
namespace Galdelin.Domain.Requests.ObjectTypes
{
    public class CreateObjectTypeRequest : BaseRequest
    {
        public string Name { get; set; }
        public Guid ParentObjectId { get; set; }
        public Guid IconId { get; set; }
        public IList<DeviceTypeProfileRequest> DeviceTypes { get; set; }

        public IList<Guid> Fields { get; set; }
        public IList<Guid> Services { get; set; }
    }

    public class DeviceTypeProfileRequest
    {
        public Guid DeviceTypeId { get; set; }
        public Guid DefaultProfileId { get; set; }

        /// <summary>
        /// File name, path and content type together describe one CAN file for this device type.
        /// </summary>
        public string CanFileName { get; set; }
        public string CanFilePath { get; set; }
        public string CanFileContentType { get; set; }
    }
}
