/*
 * Holds the petrol variant of the per-fuel vehicle record, binding Dutch-named JSON fields to
 * string properties. It has every alcohol field plus a WLTP particle emission value and a combined
 * WLTP fuel consumption value.
 */
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Responses.Utility;

public class PetrolVehicleFuelTypeInfoResponse : IVehicleFuelTypeInfoResponse
{
    /// <summary>
    /// Constant returned through IVehicleFuelTypeInfoResponse; System.Text.Json writes it on output
    /// but never reads it back.
    /// </summary>
    public string Identifier => "Benzine";
    
    [JsonPropertyName("kenteken")]
    public string LicensePlate { get; set; }
    
    [JsonPropertyName("brandstof_volgnummer")]
    public string FuelSequenceNumber { get; set; }
    
    [JsonPropertyName("brandstof_omschrijving")]
    public string FuelDescription { get; set; }
    
    [JsonPropertyName("emissiecode_omschrijving")]
    public string EmissionCodeDescription { get; set; }
    
    [JsonPropertyName("milieuklasse_eg_goedkeuring_licht")]
    public string EnvironmentalClassEgApprovalLight { get; set; }
    
    [JsonPropertyName("nettomaximumvermogen")]
    public string NetMaximumPower { get; set; }
    
    [JsonPropertyName("uitlaatemissieniveau")]
    public string ExhaustEmissionLevel { get; set; }
    
    [JsonPropertyName("co2_uitstoot_gecombineerd")]
    public string Co2EmissionCombined { get; set; }
    
    [JsonPropertyName("co2_uitstoot_gewogen")]
    public string Co2EmissionWeighted { get; set; }
    
    [JsonPropertyName("emissie_co2_gecombineerd_wltp")]
    public string Co2EmissionCombinedWltp { get; set; }
    
    [JsonPropertyName("emis_co2_gewogen_gecombineerd_wltp")]
    public string Co2EmissionWeightedCombinedWltp { get; set; }
    
    [JsonPropertyName("brandstofverbruik_buiten")]
    public string FuelConsumptionOutside { get; set; }
    
    [JsonPropertyName("brandstofverbruik_gecombineerd")]
    public string FuelConsumptionCombined { get; set; }
    
    [JsonPropertyName("brandstofverbruik_stad")]
    public string FuelConsumptionCity { get; set; }
    
    [JsonPropertyName("geluidsniveau_rijdend")]
    public string NoiseLevelDriving { get; set; }
    
    [JsonPropertyName("geluidsniveau_stationair")]
    public string NoiseLevelIdle { get; set; }
    
    [JsonPropertyName("toerental_geluidsniveau")]
    public string RpmNoiseLevel { get; set; }
    
    /// <summary>
    /// Shared with the diesel class, though this class lacks the diesel light-vehicle particle and
    /// soot fields.
    /// </summary>
    [JsonPropertyName("emis_deeltjes_type1_wltp")]
    public string EmissionParticlesType1Wltp { get; set; }
    
    /// <summary>
    /// The key is spelled brandstof_verbruik with an underscore, unlike the brandstofverbruik keys
    /// above. Default matching uses the exact name, so a spelling change leaves this property null
    /// without any error.
    /// </summary>
    [JsonPropertyName("brandstof_verbruik_gecombineerd_wltp")]
    public string FuelConsumptionCombinedWltp { get; set; }
}
