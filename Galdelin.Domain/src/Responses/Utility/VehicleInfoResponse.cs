/*
 * Summarizes a vehicle: plate, make, model and colour, nullable seat and cylinder counts, energy
 * rating, fuel type, consumption figures as strings, build year, and nullable numeric CO2 values.
 */
namespace Galdelin.Domain.Responses.Utility;

public class VehicleInfoResponse
{
    public string LicensePlate { get; set; }
    public string Make { get; set; }
    public string Model { get; set; }
    public string Color { get; set; }
    public int? Seats { get; set; }
    public int? Cylinders { get; set; }
    public int? CylindersCapacity { get; set; }
    public string EnergyRating { get; set; }
    public string FuelType { get; set; }
    public string FuelConsumptionCity { get; set; }
    public string FuelConsumptionHighway { get; set; }
    public string FuelConsumptionAverage { get; set; }
    /// <summary>
    /// Unlike in the per-fuel classes, CO2 here is numeric, and null means no value.
    /// </summary>
    public double? CO2 { get; set; }
    public double? CO2WLTP { get; set; }
    public string BuiltYear { get; set; }
}
