/*
 * Summary row per serial number and name with optional contact, operating and Pto hours.
 */
namespace Galdelin.Domain.Responses.Reports;

public class WorkingHoursReportItemResponse : IBaseReportItemResponse
{
    public string SerialNumber { get; set; }

    public string Name { get; set; }

    public double? ContactHours { get; set; }

    public double? OperatingHours { get; set; }

    public double? PtoHours { get; set; }
}
