/*
 * Describes a session from start to optional end, with addresses, coordinates, session type, start
 * and end event ids, the object, the device and a duration.
 */
using System;
using Galdelin.Domain.Enums.Sessions;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Sessions;

public class SessionResponse
{
    public Guid UniqueId { get; set; }

    public DateTime StartDate { get; set; }

    public string? StartAddress { get; set; }

    public double? StartLatitude { get; set; }

    public double? StartLongitude { get; set; }

    public DateTime? EndDate { get; set; }

    public string? EndAddress { get; set; }

    public double? EndLatitude { get; set; }

    public double? EndLongitude { get; set; }

    public ESessionType? SessionType { get; set; }

    public Guid StartEventId { get; set; }

    public Guid? EndEventId { get; set; }

    public BasicObjectInformationResponse? Object { get; set; }

    public BasicDeviceInformationResponse? Device { get; set; }

    /// <summary>
    /// A nullable double, unlike the TimeSpan used in working hours rows, so the type does not fix
    /// its unit.
    /// </summary>
    public double? Duration { get; set; }
}
