/*
 * One map point with time and optional position, speed and direction; unlike the nested
 * RidesMapItemDateResponse.RideLocationResponse, its coordinates are nullable.
 */
using System;

namespace Galdelin.Domain.Responses.Reports.Data;

public class RidesMapItemDateReportResponse : IBaseReportItemResponse
{
    public DateTime Date { get; set; }

    public double? Latitude { get; set; }

    public double? Longitude { get; set; }
    
    public double? Speed { get; set; }

    public double? Direction { get; set; }
}
