/*
 * Reuses DeviceTypeResponse unchanged under the account namespace, adding no members.
 */
using Galdelin.Domain.Responses.DeviceTypes;

namespace Galdelin.Domain.Responses.Accounts.DeviceTypes;

public class AccountDeviceTypeResponse : DeviceTypeResponse
{
}
