/*
 * Shapes the full device type returned to clients, extending the simplified device type with
 * nested profiles, manufacturer, pictures, modules and fields, plus a separate field count.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.DeviceManufacturers;
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceProfiles;
using Galdelin.Domain.Responses.DeviceTypes.Pictures;
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.DeviceTypes
{
    public class DeviceTypeResponse : SimplifiedDeviceTypeResponse
    {
        public IList<BaseDeviceProfileResponse> DeviceProfiles { get; set; } = new List<BaseDeviceProfileResponse>();
        /// <summary>
        /// Starts as null despite the non-nullable type; the null-forgiving initializer only
        /// silences compiler warnings until a mapper sets it.
        /// </summary>
        public DeviceManufacturerResponse DeviceManufacturer { get; set; } = null!;
        public EConnectivity? Connectivity { get; set; }
        public int FieldsCount { get; set; }
        public IList<DeviceTypePictureResponse> DeviceTypePictures { get; set; } = new List<DeviceTypePictureResponse>();
        public IList<DeviceModuleResponse> DeviceModules { get; set; } = new List<DeviceModuleResponse>();
        /// <summary>
        /// Defaults to an empty fixed-size array, so Add on the default throws
        /// NotSupportedException; assign a new list instead.
        /// </summary>
        public IList<FieldResponse> Fields { get; set; } = Array.Empty<FieldResponse>();
    }
}
