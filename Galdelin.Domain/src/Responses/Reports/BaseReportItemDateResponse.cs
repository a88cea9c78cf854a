/*
 * Base type for dated report items; the tag location items inherit its Date.
 */
using System;

namespace Galdelin.Domain.Responses.Reports;

public class BaseReportItemDateResponse : IBaseReportItemDateResponse
{
    public DateTime Date { get; set; }
}
