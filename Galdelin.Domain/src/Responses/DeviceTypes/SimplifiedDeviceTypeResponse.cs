/*
 * Carries the lightweight device type summary: identity, manufacturer reference and name, CAN
 * support, image, optional price with currency, and type.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.DeviceTypes
{
    public class SimplifiedDeviceTypeResponse : BaseResponse
    {
        public Guid UniqueId { get; set; }
        public string Name { get; set; } = null!;
        public Guid? DeviceManufacturerId { get; set; }
        public bool? SupportsCAN { get; set; }
        public string? ImageURL { get; set; }
        /// <summary>
        /// Has no initializer and is not marked nullable, so it stays null until assigned.
        /// </summary>
        public string DeviceManufacturerName { get; set; }
        public ECurrency? Currency { get; set; }
        public double? Price { get; set; }
        public EDeviceType Type { get; set; }
    }
}
