/*
 * Describes a ride from start to optional end: reported and corrected start and end addresses,
 * coordinates and points of interest, ride mode, mileage, speeds, emissions, linked event ids,
 * object, key, comments, status and flags.
 */
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Accounts.Keys;
using Galdelin.Domain.Responses.Accounts.PointsOfInterest;
using Galdelin.Domain.Responses.Objects;
using Galdelin.Domain.Responses.Reports;
using System;

namespace Galdelin.Domain.Responses.Rides;

public sealed class RideResponse : IBaseReportLocation
{
    public Guid UniqueId { get; set; }

    public DateTime StartDate { get; set; }

    public string? StartAddress { get; set; }

    public double? StartLatitude { get; set; }

    public double? StartLongitude { get; set; }

    /// <summary>
    /// Corrected values sit beside the reported ones rather than replacing them, so both can be
    /// returned together.
    /// </summary>
    public string? CorrectedStartAddress { get; set; }

    public double? CorrectedStartLatitude { get; set; }

    public double? CorrectedStartLongitude { get; set; }

    public PointsOfInterestResponse? CorrectedStartPointOfInterest { get; set; }

    /// <summary>
    /// End fields and EndEventId may be null, while StartDate and StartEventId are non-nullable and
    /// default to DateTime.MinValue and Guid.Empty when unset.
    /// </summary>
    public DateTime? EndDate { get; set; }

    public string? EndAddress { get; set; }

    public double? EndLatitude { get; set; }

    public double? EndLongitude { get; set; }

    public string? CorrectedEndAddress { get; set; }

    public double? CorrectedEndLatitude { get; set; }

    public double? CorrectedEndLongitude { get; set; }

    public PointsOfInterestResponse? CorrectedEndPointOfInterest { get; set; }

    public ERideMode? RideMode { get; set; }

    public double? Mileage { get; set; }

    public double? MaxSpeed { get; set; }

    public double? AverageSpeed { get; set; }

    public double? CO2Emissions { get; set; }

    public Guid StartEventId { get; set; }

    public Guid? EndEventId { get; set; }

    public BasicObjectInformationResponse? Object { get; set; }

    public AccountKeyResponse? Key { get; set; }

    public string? Comments { get; set; }

    public ERideStatus Status { get; set; }

    /// <summary>
    /// A numeric key held beside the Guid UniqueId.
    /// </summary>
    public long Id { get; set; }

    public string? RawKeyId { get; set; }

    public bool IsMigrated { get; set; }

    public bool StartedWithoutIgnition { get; set; }
}
