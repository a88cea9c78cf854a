/*
 * Defines a new field: its label, input type, length and number limits, how it shows in each
 * portal and app, value scaling and unit, result texts, optional option list and icon. All of it
 * goes to one stream per field, the same stream that the update, activation and deactivation
 * events use.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Fields;

public class FieldCreatedEvent : BaseEvent
{
    /// <summary>
    /// This is computed from UniqueId on every read, so a later change to UniqueId moves the event
    /// to another stream.
    /// </summary>
    public override string StreamId => $"fields-{UniqueId}";
    public override string EventCategory => "fields";

    /// <example>StreaminControlType</example>
    public string? Label { get; set; }

    /// <example>true</example>
    public bool IsRequired { get; set; } = false;

    /// <example>SelectBox</example>
    public EFieldType FieldType { get; set; }

    /// <example>150</example>
    public int? MaxLength { get; set; }

    /// <example>false</example>
    public bool? OnlyNumbers { get; set; }

    /// <example>None</example>
    public EFieldVisibilityType? CustomerPortal { get; set; }

    /// <example>Optional</example>
    public EFieldVisibilityType? CustomerApp { get; set; }

    /// <example>Required</example>
    public EFieldVisibilityType? AdminPortal { get; set; }

    /// <example>None</example>
    public EFieldVisibilityType? InstallationApp { get; set; }

    /// <example>0.01</example>
    public string? ValueFactor { get; set; }

    /// <example>false</example>
    public bool? ShowTagLabel { get; set; }

    /// <example>km/h</example>
    public string? ValueUnit { get; set; }

    /// <example>Sleutel omkeren en dan monteren</example>
    public string? SuccessValue { get; set; }

    /// <example>Succesvol geïnstalleerd</example>
    public string? FailureValue { get; set; }

    /// <example>NULL</example>
    public string? WarningValue { get; set; }

    /// <example>NULL</example>
    public string? InfoValue { get; set; }

    /// <example>[value1, value2]</example>
    public IList<string>? OptionValues { get; set; }

    /// <example>false</example>
    public bool? IsDataPoint { get; set; }

    /// <example>2655A320-4FC5-4D87-AC4E-66633CFB471B</example>
    public Guid? IconId { get; set; }

    /// <summary>
    /// This is the only identity the event carries, and it names the stream; OptionValues above may
    /// stay null.
    /// </summary>
    public Guid UniqueId { get; set; }
}
