/*
 * Carries the same fields as AssignDeviceTypeToAccountRequest, for changing an account's device
 * type pricing.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Accounts.DeviceTypes;

public class UpdateAccountDeviceTypeRequest : BaseRequest
{
   public Guid DeviceTypeId { get; set; }
   public ECurrency? Currency { get; set; }
   public double? Price { get; set; }
}
