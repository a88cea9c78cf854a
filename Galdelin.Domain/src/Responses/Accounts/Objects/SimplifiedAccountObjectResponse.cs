/*
 * Summarises an object: name, type, status, installation date, and the last reported ignition,
 * speed, mileage and driver, plus an optional location and icon.
 */
using Galdelin.Domain.Responses.Icons;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public class SimplifiedAccountObjectResponse : SimplifiedResponse
{
    public string Name { get; set; }
    public string? ANumber { get; set; }
    public string ObjectTypeName { get; set; }
    public string MultiviewerName { get; set; }
    /// <summary>
    /// Mileage and LastReportedMileage are separate nullable values, so null stays distinct from a
    /// mileage of zero.
    /// </summary>
    public double? Mileage { get; set; }
    public string Status { get; set; }
    public string? LastReportedIgnitionStatus { get; set; }
    public double? LastReportedSpeed { get; set; }
    public double? LastReportedMileage { get; set; }
    public DateTime? InstallationDate { get; set; }
    public LocationResponse? Location { get; set; }
    public IconResponse? Icon { get; set; }
    public IList<ObjectMetadataResponse> Metadata { get; set; }
    public string LastReportedDriver { get; set; }
}
