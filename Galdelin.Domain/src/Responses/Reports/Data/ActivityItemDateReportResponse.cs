/*
 * Report row for one activity: ride id, times, addresses, license plate, status and optional
 * movement and ignition times; it has no coordinates and implements no interface.
 */
using System;

namespace Galdelin.Domain.Responses.Reports.Data;

public class ActivityItemDateReportResponse
{
    public long RideId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }


    public string? StartAddress { get; set; }

    public string? EndAddress { get; set; }

    public string? LicensePlate { get; set; }

    public string Status { get; set; }

    public float? MovementTime { get; set; }

    public float? IgnitionTime { get; set; }
}
