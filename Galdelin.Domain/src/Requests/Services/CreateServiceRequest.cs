/*
 * Input for creating a service with fields and, for each device type, lists of required and
 * optional module ids.
 */
namespace Galdelin.Domain.Requests.Services
{
    public class CreateServiceRequest : BaseRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public IList<Guid> Fields { get; set; }

        public IList<DeviceModuleRequest> DeviceTypes { get; set; }
    }

    public class DeviceModuleRequest
    {
        public Guid DeviceTypeId { get; set; }

        /// <summary>
        /// Module lists start empty, unlike Fields and DeviceTypes, which are null when the body
        /// omits them.
        /// </summary>
        public IList<Guid> RequiredModulesId { get; set; } = new List<Guid>();

        public IList<Guid> OptionalModulesId { get; set; } = new List<Guid>();
    }
}
