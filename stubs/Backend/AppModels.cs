// Stand-in for the app's back end, which is not in the repo.
// Answer shapes that only the app defines (002 src/Models); same JSON names, not referenced.
using Galdelin.Domain.Responses.Devices;

namespace Galdelin.Backend;

/// <summary>App's ModuleListModel: modules of a device type plus step texts.</summary>
public record ModuleListModel(List<InstallationStepModel> InstallationSteps, List<TranslationModel> Translations);

/// <summary>App's InstallationStep: ModuleId is an int, ModuleUniqueId the module's GUID.</summary>
public record InstallationStepModel(string ModuleUniqueId, int ModuleId, string Name, bool? ModuleIsRequired, List<StepModel> Steps);

/// <summary>App's Step: InstructionKey (a lowercase GUID) equals a Translation's TranslationKey.</summary>
public record StepModel(int Id, int ModuleId, int Order, string InstructionKey, int StepNumber, int InputType,
    int StepType, int StepSubType, string? FieldId, string? Value, bool ConfigurationStep, int? CheckFrequency);

/// <summary>App's Translation.</summary>
public record TranslationModel(int Id, int Culture, string Text, string TranslationKey);

/// <summary>App's SearchLicensePlateModel.</summary>
public record SearchLicensePlateModel(string LicensePlate, string? Make, string? Model, string? Color, int? Seats,
    int? Cylinders, int? CylindersCapacity, string? EnergyRating, string? FuelType, string? FuelConsumptionCity,
    string? FuelConsumptionHighway, string? FuelConsumptionAverage, string? BuiltYear, int? CO2);

/// <summary>App's DeviceModel (answer of devices/uninstalled).</summary>
public record DeviceModel(int RowCount, List<DeviceResponse> Results, List<object> Filters);

/// <summary>App's WhiteLabelConfiguration: the Domain response with Status as a string.</summary>
public class WhiteLabelConfiguration
{
    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string? AccountName { get; set; }
    public string? Url { get; set; }
    public string? LightThemeLogoUrl { get; set; }
    public string? DarkThemeLogoUrl { get; set; }
    public string? MobileLogoUrl { get; set; }
    public string? PrimaryColor { get; set; }
    public string? HighlightColor { get; set; }
    public string? SecondaryColor { get; set; }
    public string Status { get; set; } = "READY";
}
