/*
 * Extends the simplified object shape with groups, connected devices, licence plate, and ignition
 * and away-mode flags; MinimalGroupResponse keeps only a group's name and id.
 */
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Icons;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public class MinimalObjectResponse : SimplifiedAccountObjectResponse
{
    public IList<MinimalGroupResponse> Groups { get; set; }
    /// <summary>
    /// Redeclares Metadata and hides the base property, so code holding the object as
    /// SimplifiedAccountObjectResponse reads the base list, not this one.
    /// </summary>
    public IList<ObjectMetadataResponse>? Metadata { get; set; }
    public bool AwayModeEnabled { get; set; }
    public string LicensePlate { get; set; }
    public bool? IgnitionOn { get; set; }
    /// <summary>
    /// Devices starts as an empty list, whereas Groups stays null until assigned.
    /// </summary>
    public IList<ConnectedDeviceResponse> Devices { get; set; } = [];
}

public class MinimalGroupResponse
{
    public string Name { get; set; }
    public Guid UniqueId { get; set; }
}
