/*
 * One ride row for a CO2 report: ride id, times, key, ride mode, distance, comments, coordinates,
 * addresses, emissions, and migration, raw key and ignition flags.
 */
using System;
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;

namespace Galdelin.Domain.Responses.Reports;

public class CO2EmissionsReportItemDateReportResponse : IBaseReportRideItemResponse
{
    public long RideId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public AccountKeyResponse Key { get; set; }

    /// <summary>
    /// Non-nullable, so it holds the enum's zero value when unset.
    /// </summary>
    public ERideMode RideMode { get; set; }

    public double? KilometersDriven { get; set; }

    public string? Comments { get; set; }

    public double? StartLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public double? EndLatitude { get; set; }

    public double? EndLongitude { get; set; }

    public string StartAddress { get; set; }

    /// <summary>
    /// EndAddress is nullable here while StartAddress is not.
    /// </summary>
    public string? EndAddress { get; set; }

    public double? CO2Emissions { get; set; }

    public bool IsMigratedRide { get; set; }

    public string? RawKeyId { get; set; }

    public bool StartedWithoutIginition { get; set; }
}
