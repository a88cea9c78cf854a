/*
 * Carries the same ride fields as CO2EmissionsReportItemDateReportResponse but implements
 * IBaseReportItemResponse and IBaseReportLocation instead of IBaseReportRideItemResponse.
 */
using System;
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;

namespace Galdelin.Domain.Responses.Reports;

public class CO2EmissionsReportItemDateResponse : IBaseReportItemResponse, IBaseReportLocation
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

    public string StartAddress { get; set; }

    /// <summary>
    /// Declared non-nullable here, unlike EndAddress in the Report-suffixed type, though an unset
    /// value is still null at runtime.
    /// </summary>
    public string EndAddress { get; set; }

    /// <summary>
    /// Nullable, so a missing emissions value stays distinct from zero.
    /// </summary>
    public double? CO2Emissions { get; set; }

    public bool IsMigratedRide { get; set; }

    public string? RawKeyId { get; set; }

    public bool StartedWithoutIginition { get; set; }
    
}
