/*
 * Pairs a requested value and a reported value for one status key, each with its own time and
 * user. Either side can be null independently of the other.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Devices;

namespace Galdelin.Domain.Responses.Devices;

public class DeviceStatusResponse
{
    public DeviceStatusResponse()
    {
    }

    public EDeviceStatusKey Key { get; set; }

    public DateTime? Requested { get; set; }
    public string? Value { get; set; }
    public SimplifiedUserResponse? RequestedUser { get; set; }

    public DateTime? Reported { get; set; }
    public string? ReportedValue { get; set; }
    public SimplifiedUserResponse? ReportedUser { get; set; }
}
