/*
 * Dated tag position for reports: optional serial number, coordinates, accuracy and resolved
 * location text, plus an IsAccurate flag set apart from Accuracy.
 */
using Galdelin.Domain.Responses.Reports;

namespace Galdelin.Domain.Responses.Reports.Data;

public class TagLocationReportItemDateReportResponse : BaseReportItemDateResponse
{
    public string? SerialNumber { get; set; }

    public double? Latitude { get; set; }

    public double? Longitude { get; set; }

    public double? Accuracy { get; set; }

    public string? ResolvedLocation { get; set; }

    public bool IsAccurate { get; set; }
}
