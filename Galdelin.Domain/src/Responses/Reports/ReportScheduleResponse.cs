/*
 * Describes a scheduled report delivery for an account: its definition, recipients, optional body,
 * frequency, optional time of day, status, export type and last send time.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Enums.Reports;
using Galdelin.Domain.Requests.Reports;
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public sealed class ReportScheduleResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }

    public long Id { get; set; }

    public Guid AccountId { get; set; }

    public CreateReportRequest ReportDefinition { get; set; }

    public List<string> Recipients { get; set; }

    public string? Body { get; set; }

    public EFrequency DeliveryFrequencyType { get; set; }

    /// <summary>
    /// TimeOnly carries a time of day with no date; null leaves the time unset.
    /// </summary>
    public TimeOnly? DeliveryTime { get; set; }

    public EAccountStatus Status { get; set; }

    public EReportExportType ExportType { get; set; }

    public DateTime? LastSent { get; set; }
}
