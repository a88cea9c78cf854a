/*
 * Groups one object's CO2EmissionsReportItemDateResponse rows under the basic object fields; Items
 * starts as an empty list.
 */
using Galdelin.Domain.Responses.Objects;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public sealed class CO2EmissionsReportGroupedItemResponse : BasicObjectInformationResponse, IBaseReportItemResponse
{
    public IList<CO2EmissionsReportItemDateResponse> Items { get; set; } = new List<CO2EmissionsReportItemDateResponse>();
}
