/*
 * Groups activity entries under one account, object, license plate and device; Items starts as an
 * empty list ready for adding.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public class ActivityGroupedItemResponse : IBaseReportItemResponse
{
    public string AccountName { get; set; }

    public string Object { get; set; }

    public string LicensePlate { get; set; }

    public string Device { get; set; }

    public IList<ActivityItemDateResponse> Items { get; set; } = new List<ActivityItemDateResponse>();
}
