/*
 * An alarm view that inherits UniqueId and Name from SimplifiedAlarmTypeResponse and also nests a
 * separate Type of that same class, plus status, object, device and locations.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Alarms;

public class AlarmCustomerResponse : SimplifiedAlarmTypeResponse
{
    public SimplifiedAlarmTypeResponse Type { get; set; }
    public LocationResponse? Location { get; set; }
    public BasicObjectInformationResponse Object { get; set; }
    public BasicDeviceInformationResponse Device { get; set; }
    public EAlarmStatus Status { get; set; }
    /// <summary>
    /// ObjectLocations starts empty, whereas Location is nullable.
    /// </summary>
    public List<LocationResponse> ObjectLocations { get; set; } = [];
}
