/*
 * Summary row per serial number and name with optional contact, operating and Pto hours as
 * doubles.
 */
namespace Galdelin.Domain.Responses.Reports.Data;

public class WorkingHoursReportItemReportResponse : IBaseReportItemResponse
{
    public string SerialNumber { get; set; }

    public string Name { get; set; }

    public double? ContactHours { get; set; }

    public double? OperatingHours { get; set; }

    public double? PtoHours { get; set; }
}
