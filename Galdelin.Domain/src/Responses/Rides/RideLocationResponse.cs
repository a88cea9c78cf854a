/*
 * One located point of a ride, linked by the ride's Guid, with optional coordinates, address,
 * direction as text, speed and the location provider.
 */
using Galdelin.Domain.Enums;
using System;

namespace Galdelin.Domain.Responses.Rides;

public class RideLocationResponse : IHasUniqueId
{
    public Guid UniqueId { get; set; }

    public Guid Ride { get; set; }

    public DateTime Date { get; set; }

    public double? Latitude { get; set; }

    public double? Longitude { get; set; }
    
    public string? Address { get; set; }

    public ELocationProvider LocationProvider { get; set; }

    public string? Direction { get; set; }
    
    public double? Speed { get; set; }
}
