/*
 * Groups one object's rides for a map by id, name and icon; Items starts as an empty List.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public class RidesMapGroupedItemResponse : IBaseReportItemResponse
{
    public Guid ObjectId { get; set; }

    public string ObjectName { get; set; }

    public string ObjectIcon { get; set; }

    public List<RidesMapItemDateResponse> Items { get; set; } = new();
}
