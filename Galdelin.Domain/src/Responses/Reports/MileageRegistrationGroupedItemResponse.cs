/*
 * Groups one object's MileageRegistrationItemDateResponse rows under the basic object fields;
 * Items starts as an empty list.
 */
using Galdelin.Domain.Responses.Objects;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public sealed class MileageRegistrationGroupedItemResponse : BasicObjectInformationResponse, IBaseReportItemResponse
{
    public IList<MileageRegistrationItemDateResponse> Items { get; set; } = new List<MileageRegistrationItemDateResponse>();
}
