/*
 * One session row in a working hours report: serial number, name, start and optional end,
 * duration, addresses, start and end values with a delta, session type and id, and optional
 * coordinates.
 */
using Galdelin.Domain.Enums.Sessions;
using System;

namespace Galdelin.Domain.Responses.Reports.Data;

public class WorkingHoursReportItemDetailedReportResponse : IBaseReportItemResponse
{
    public string SerialNumber { get; set; }

    public string Name { get; set; }

    public DateTime Start { get; set; }

    public DateTime? End { get; set; }

    /// <summary>
    /// Duration and CalculatedDelta are stored values; nothing here computes them from the other
    /// fields.
    /// </summary>
    public TimeSpan Duration { get; set; }

    public string StartAddress { get; set; }

    public string EndAddress { get; set; }

    public double? StartValue { get; set; }

    public double? EndValue { get; set; }

    public double? CalculatedDelta { get; set; }

    public ESessionType SessionType { get; set; }

    public long SessionId { get; set; }

    public double? StartLatitude { get; set; }
    public double? StartLongitude { get; set; }
    public double? EndLatitude { get; set; }
    public double? EndLongitude { get; set; }
}
