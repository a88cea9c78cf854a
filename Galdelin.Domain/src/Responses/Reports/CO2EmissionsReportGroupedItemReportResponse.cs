/*
 * Adds a list of CO2 ride rows to the basic object fields, grouping one object's rides for a
 * report; Items starts empty.
 */
using Galdelin.Domain.Responses.Objects;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public sealed class CO2EmissionsReportGroupedItemReportResponse : BasicObjectInformationResponse, IBaseReportItemResponse
{
    public IList<CO2EmissionsReportItemDateReportResponse> Items { get; set; } = new List<CO2EmissionsReportItemDateReportResponse>();
}
