/*
 * Input for updating a custom field, with the same members as field creation; UniqueId names the
 * target, and the base class adds a numeric Id that System.Text.Json ignores, so it can only be
 * set in code.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Fields;

public class UpdateFieldRequest : BaseUpdateRequest, IHasUniqueId
{
    public string Label { get; set; } = default!;
    public bool IsRequired { get; set; }
    public EFieldType FieldType { get; set; }
    public int? MaxLength { get; set; }
    public bool? OnlyNumbers { get; set; }
    public EFieldVisibilityType? CustomerPortal { get; set; }
    public EFieldVisibilityType? CustomerApp { get; set; }
    public EFieldVisibilityType? AdminPortal { get; set; }
    public EFieldVisibilityType? InstallationApp { get; set; }
    public string? ValueFactor { get; set; }
    public bool? ShowTagLabel { get; set; }
    public string? ValueUnit { get; set; }
    public string? SuccessValue { get; set; }
    public string? FailureValue { get; set; }
    public string? WarningValue { get; set; }
    public string? InfoValue { get; set; }
    /// <summary>
    /// Null unless the caller supplies it, despite its non-nullable type.
    /// </summary>
    public IList<string> OptionValues { get; set; } = default!;
    public bool? IsDataPoint { get; set; }
    public Guid? IconId { get; set; }
    public Guid UniqueId { get; set; }
}
