/*
 * Groups map points for one object by id and name; Items is a concrete List that starts empty.
 */
using System.Collections.Generic;
using System;

namespace Galdelin.Domain.Responses.Reports.Data;

public class RidesMapGroupedItemReportResponse : IBaseReportItemResponse
{
    public Guid ObjectId { get; set; }

    public string ObjectName { get; set; }

    public List<RidesMapItemDateReportResponse> Items { get; set; } = new();
}
