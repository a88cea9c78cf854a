/*
 * Reuses DeviceResponse unchanged under the account namespace, adding no members.
 */
using Galdelin.Domain.Responses.Devices;

namespace Galdelin.Domain.Responses.Accounts.Devices;

public class AccountDeviceResponse : DeviceResponse
{
}
