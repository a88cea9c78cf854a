/*
 * One activity entry: ride id, start and optional end time, optional addresses and coordinates, a
 * status string and optional movement and ignition times as floats.
 */
using System;

namespace Galdelin.Domain.Responses.Reports;

public class ActivityItemDateResponse : IBaseReportItemResponse, IBaseReportLocation
{
    public long RideId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public string? StartAddress { get; set; }

    public string? EndAddress { get; set; }

    public double? StartLatitude { get; set; }

    public double? EndLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public double? EndLongitude { get; set; }

    public string Status { get; set; }

    /// <summary>
    /// Nullable, so a missing time stays distinct from zero.
    /// </summary>
    public float? MovementTime { get; set; }

    public float? IgnitionTime { get; set; }
}
