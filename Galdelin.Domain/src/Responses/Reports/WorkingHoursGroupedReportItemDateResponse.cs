/*
 * Holds one date's summary rows in GroupedInfo and detailed session rows in DetailedInfo; both
 * lists stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public class WorkingHoursGroupedReportItemDateResponse : IBaseReportItemDateResponse, IBaseReportItemResponse
{
    public DateTime Date { get; set; }

    public IList<WorkingHoursReportItemResponse> GroupedInfo { get; set; }
    public IList<WorkingHoursReportItemDetailedResponse> DetailedInfo { get; set; }
}
