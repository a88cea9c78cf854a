/*
 * Records a generated report: its ids, the CreateReportRequest that defined it, its files and its
 * export status.
 */
using Galdelin.Domain.Commands.Reports;
using Galdelin.Domain.Requests.Reports;
using System;
using System.Collections.Generic;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Reports;

public class ReportHistoryResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }

    public long Id { get; set; }

    public CreateReportRequest ReportDefinition { get; set; }

    /// <summary>
    /// No default, so Files is null until assigned.
    /// </summary>
    public List<ReportHistoryFile> Files { get; set; }

    public EExportStatus Status { get; set; }
}
