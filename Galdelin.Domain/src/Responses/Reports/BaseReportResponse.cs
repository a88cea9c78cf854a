/*
 * Wraps report rows of any IBaseReportItemResponse type with generation time, requester id and an
 * exceeded-limit flag.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public class BaseReportResponse<T> where T : IBaseReportItemResponse
{
    public DateTime GenerationDate { get; set; }

    public Guid RequestedBy { get; set; }

    /// <summary>
    /// No default, so Data is null until assigned.
    /// </summary>
    public IList<T> Data { get; set; }

    public bool HasExceededLimit { get; set; }
}
