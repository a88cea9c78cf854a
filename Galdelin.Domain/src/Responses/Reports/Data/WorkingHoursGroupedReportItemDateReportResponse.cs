/*
 * Bundles one date's working hours as summary rows in GroupedInfo and detailed rows in
 * DetailedInfo; both lists are null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports.Data;

public class WorkingHoursGroupedReportItemDateReportResponse : IBaseReportItemDateResponse, IBaseReportItemResponse
{
    public DateTime Date { get; set; }

    public IList<WorkingHoursReportItemReportResponse> GroupedInfo { get; set; }
    public IList<WorkingHoursReportItemDetailedReportResponse> DetailedInfo { get; set; }
}
