/*
 * Links a device type to an account, with an optional currency and price.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Accounts.DeviceTypes;

public class AssignDeviceTypeToAccountRequest : BaseRequest
{
   public Guid DeviceTypeId { get; set; }
   public ECurrency? Currency { get; set; }
   public double? Price { get; set; }
}
