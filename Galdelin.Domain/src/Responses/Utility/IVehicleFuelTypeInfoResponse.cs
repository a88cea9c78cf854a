/*
 * Holds the fuel and emission details for a vehicle, with every value kept as a nullable string,
 * including numeric ones such as power and CO2 figures.
 */
namespace Galdelin.Domain.Responses.Utility
{
    public interface IVehicleFuelTypeInfoResponse
    {
        /// <summary>
        /// Identifier is get-only here, so each implementer decides how it is produced, while every
        /// other member stays settable.
        /// </summary>
        string Identifier { get;  }
        string? LicensePlate { get; set; }
        string? FuelSequenceNumber { get; set; }
        string? FuelDescription { get; set; }
        string? EmissionCodeDescription { get; set; }
        string? EnvironmentalClassEgApprovalLight { get; set; }
        string? NetMaximumPower { get; set; }
        string? ExhaustEmissionLevel { get; set; }
        string? Co2EmissionCombined { get; set; }
        string? Co2EmissionWeighted { get; set; }
        string? Co2EmissionCombinedWltp { get; set; }
        string? Co2EmissionWeightedCombinedWltp { get; set; }
    }
}
