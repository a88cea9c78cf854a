/*
 * Holds the electricity variant of the per-fuel vehicle record, bound from Dutch-named JSON
 * fields. It lacks the fuel consumption, idle noise and rpm noise fields of the combustion
 * classes. In their place it adds continuous maximum power, electric consumption and range for
 * electric-only and externally charged driving, an electric net power value and a hybrid class.
 */
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Responses.Utility;

public class ElectricityVehicleFuelTypeInfoResponse : IVehicleFuelTypeInfoResponse
{
    /// <summary>
    /// Fixed value for this class, returned through the interface and never set from JSON input.
    /// </summary>
    public string Identifier => "Elektriciteit";
    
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
    
    /// <summary>
    /// The CO2 fields stay bound for this fuel type too, so values arrive exactly as the source
    /// sends them.
    /// </summary>
    [JsonPropertyName("co2_uitstoot_gecombineerd")]
    public string Co2EmissionCombined { get; set; }
    
    [JsonPropertyName("co2_uitstoot_gewogen")]
    public string Co2EmissionWeighted { get; set; }
    
    [JsonPropertyName("emissie_co2_gecombineerd_wltp")]
    public string Co2EmissionCombinedWltp { get; set; }
    
    [JsonPropertyName("emis_co2_gewogen_gecombineerd_wltp")]
    public string Co2EmissionWeightedCombinedWltp { get; set; }
    
    [JsonPropertyName("geluidsniveau_rijdend")]
    public string NoiseLevelDriving { get; set; }
    
    [JsonPropertyName("nominaal_continu_maximumvermogen")]
    public string NominalContinuousMaximumPower { get; set; }
    
    /// <summary>
    /// The OnlyElectric and ExternalElectric fields come in parallel sets, each with one
    /// consumption value, one range and one city range.
    /// </summary>
    [JsonPropertyName("elektrisch_verbruik_enkel_elektrisch_wltp")]
    public string ElectricConsumptionOnlyElectricWltp { get; set; }
    
    [JsonPropertyName("actie_radius_enkel_elektrisch_wltp")]
    public string RangeOnlyElectricWltp { get; set; }
    
    [JsonPropertyName("actie_radius_enkel_elektrisch_stad_wltp")]
    public string RangeOnlyElectricCityWltp { get; set; }
    
    [JsonPropertyName("elektrisch_verbruik_extern_opladen_wltp")]
    public string ElectricConsumptionExternalElectricWltp { get; set; }
    
    [JsonPropertyName("actie_radius_extern_opladen_wltp")]
    public string RangeExternalElectricWltp { get; set; }
    
    [JsonPropertyName("actie_radius_extern_opladen_stad_wltp")]
    public string RangeExternalElectricCityWltp { get; set; }
    
    /// <summary>
    /// Separate from NetMaximumPower above; both are bound, so a record may fill either one or
    /// both.
    /// </summary>
    [JsonPropertyName("netto_max_vermogen_elektrisch")]
    public string NetMaxPowerElectric { get; set; }
    
    /// <summary>
    /// Kept as a free string rather than mapped to an enum, so any source value passes through
    /// unchanged.
    /// </summary>
    [JsonPropertyName("klasse_hybride_elektrisch_voertuig")]
    public string HybridElectricVehicleClass { get; set; }
}
