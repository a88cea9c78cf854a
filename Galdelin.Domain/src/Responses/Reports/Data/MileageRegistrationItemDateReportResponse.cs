/*
 * One mileage registration ride row for a report: ride id, times, key, ride mode, distance,
 * comments, addresses, start and end mileage, coordinates, and migration, raw key and ignition
 * flags.
 */
using System;
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;

namespace Galdelin.Domain.Responses.Reports.Data;

public sealed class MileageRegistrationItemDateReportResponse : IBaseReportRideItemResponse
{
    public long RideId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public AccountKeyResponse Key { get; set; }

    public ERideMode RideMode { get; set; }

    public double? KilometersDriven { get; set; }

    public string? Comments { get; set; }

    public string? StartAddress { get; set; }

    public string? EndAddress { get; set; }

    /// <summary>
    /// StartMileage and EndMileage are stored separately from KilometersDriven; nothing here
    /// derives one from the others.
    /// </summary>
    public double? StartMileage { get; set; }

    public double? EndMileage { get; set; }

    public double? StartLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public double? EndLatitude { get; set; }

    public double? EndLongitude { get; set; }

    public bool IsMigratedRide { get; set; }

    public string? RawKeyId { get; set; }

    public bool StartedWithoutIginition { get; set; }
}
