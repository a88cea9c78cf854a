/*
 * Groups one object's mileage registration rows under the basic object fields; Items starts as an
 * empty list.
 */
using Galdelin.Domain.Responses.Objects;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports.Data;

public sealed class MileageRegistrationGroupedItemReportResponse : BasicObjectInformationResponse, IBaseReportItemResponse
{
    public IList<MileageRegistrationItemDateReportResponse> Items { get; set; } = new List<MileageRegistrationItemDateReportResponse>();
}
