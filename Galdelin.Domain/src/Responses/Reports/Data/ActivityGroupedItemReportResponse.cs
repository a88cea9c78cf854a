/*
 * Report-side activity group holding only an Items list, which starts empty.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports.Data;

public class ActivityGroupedItemReportResponse : IBaseReportItemResponse
{
    public IList<ActivityItemDateReportResponse> Items { get; set; } = new List<ActivityItemDateReportResponse>();
}
