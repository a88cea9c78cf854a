/*
 * Ride row for mileage registration with the same data as the Report-suffixed type, but
 * implementing IBaseReportItemResponse and IBaseReportLocation.
 */
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;
using System;

namespace Galdelin.Domain.Responses.Reports;

public sealed class MileageRegistrationItemDateResponse : IBaseReportItemResponse, IBaseReportLocation
{
    public long RideId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public AccountKeyResponse Key { get; set; }

    public ERideMode RideMode { get; set; }

    public double? KilometersDriven { get; set; }

    public string? Comments { get; set; }

    public double? StartLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public double? EndLatitude { get; set; }

    public double? EndLongitude { get; set; }

    /// <summary>
    /// StartAddress and EndAddress are non-nullable here, while the Report-suffixed type marks both
    /// nullable.
    /// </summary>
    public string StartAddress { get; set; }

    public string EndAddress { get; set; }

    /// <summary>
    /// Nullable, so a missing reading stays distinct from zero.
    /// </summary>
    public double? StartMileage { get; set; }

    public double? EndMileage { get; set; }

    public bool IsMigratedRide { get; set; }

    public string? RawKeyId { get; set; }


    public bool StartedWithoutIginition { get; set; }
}
