/*
 * Holds one ride's id and its located points, each a nested RideLocationResponse.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Reports;

public class RidesMapItemDateResponse : IBaseReportItemResponse
{
    public Guid RideUniqueId { get; set; }

    public List<RideLocationResponse> RideLocations { get; set; } = new();

    /// <summary>
    /// Latitude and Longitude are non-nullable, so an unset point reads as 0, 0, while speed and
    /// direction may be null.
    /// </summary>
    public class RideLocationResponse : IBaseReportItemDateResponse
    {
        public DateTime Date { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Speed { get; set; }

        public double? Direction { get; set; }
    }
}
