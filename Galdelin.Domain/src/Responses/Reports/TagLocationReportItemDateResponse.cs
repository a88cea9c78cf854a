/*
 * Dated tag position: optional serial number, coordinates, accuracy and resolved location text,
 * plus an IsAccurate flag.
 */
namespace Galdelin.Domain.Responses.Reports;

public class TagLocationReportItemDateResponse : BaseReportItemDateResponse
{
    public string? SerialNumber { get; set; }

    public double? Latitude { get; set; }

    public double? Longitude { get; set; }

    public double? Accuracy { get; set; }

    public string? ResolvedLocation { get; set; }

    public bool IsAccurate { get; set; }
}
