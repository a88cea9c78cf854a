/*
 * One session row for working hours: serial number, name, start, optional end, duration, optional
 * addresses and coordinates, start and end values, delta, session type and session id.
 */
using Galdelin.Domain.Enums.Sessions;
using System;

namespace Galdelin.Domain.Responses.Reports;

public class WorkingHoursReportItemDetailedResponse : IBaseReportItemResponse, IBaseReportLocation
{
    public string SerialNumber { get; set; }

    public string Name { get; set; }

    public DateTime Start { get; set; }

    public DateTime? End { get; set; }

    /// <summary>
    /// Non-nullable, so it holds TimeSpan.Zero when unset even if End is null.
    /// </summary>
    public TimeSpan Duration { get; set; }

    public string? StartAddress { get; set; }

    public string? EndAddress { get; set; }

    public double? StartLatitude { get; set; }

    public double? EndLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public double? EndLongitude { get; set; }

    public double? StartValue { get; set; }

    public double? EndValue { get; set; }

    public double? CalculatedDelta { get; set; }

    public ESessionType SessionType { get; set; }

    public long SessionId { get; set; }
}
