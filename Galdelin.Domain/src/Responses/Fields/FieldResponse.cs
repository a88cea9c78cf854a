/*
 * Describes configurable data fields and how they appear on four surfaces: customer portal,
 * customer app, admin portal and installation app. FieldResponse is the full field definition,
 * with type, input limits, options and icon. FieldMapResponse repeats only the display side:
 * visibility, label, status values, icon URL, factor, tag label and unit. Each surface has its own
 * nullable visibility value, so null means that surface has no setting.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Fields
{
    /// <summary>
    /// Holds only the display settings of a field, without its type, input rules, id or options.
    /// </summary>
    public class FieldMapResponse
    {
        public EFieldVisibilityType? CustomerPortal { get; set; }
        public EFieldVisibilityType? CustomerApp { get; set; }
        public EFieldVisibilityType? AdminPortal { get; set; }
        public EFieldVisibilityType? InstallationApp { get; set; }
        public string Label { get; set; } = null!;
        /// <summary>
        /// The success, failure, warning and info values are plain strings that are compared or
        /// shown; no parsing happens here.
        /// </summary>
        public string? SuccessValue { get; set; }
        public string? FailureValue { get; set; }
        public string? WarningValue { get; set; }
        public string? InfoValue { get; set; }
        public string? IconUrl { get; set; }
        /// <summary>
        /// Kept as a string, so any numeric scaling has to be parsed by the consumer.
        /// </summary>
        public string? ValueFactor { get; set; }
        public bool? ShowTagLabel { get; set; }
        public string? ValueUnit { get; set; }
    }

    /// <summary>
    /// Defines a field in full, including input validation settings and display settings, with both
    /// a numeric Id and a UniqueId.
    /// </summary>
    public class FieldResponse : BaseResponse
    {
        public long Id { get; set; }
        public string Label { get; set; } = null!;
        public EFieldType FieldType { get; set; }
        public string? ValueUnit { get; set; }
        public EFieldVisibilityType? CustomerPortal { get; set; }
        public EFieldVisibilityType? CustomerApp { get; set; }
        public EFieldVisibilityType? AdminPortal { get; set; }
        public EFieldVisibilityType? InstallationApp { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// MaxLength and OnlyNumbers are nullable, so null means no length limit or number rule is
        /// set here.
        /// </summary>
        public int? MaxLength { get; set; }
        public bool? OnlyNumbers { get; set; }
        public Guid UniqueId { get; set; }
        public string? ValueFactor { get; set; }
        public bool? ShowTagLabel { get; set; }
        public string? SuccessValue { get; set; }
        public string? FailureValue { get; set; }
        public string? WarningValue { get; set; }
        public string? InfoValue { get; set; }
        /// <summary>
        /// Null when the field has no fixed choices; otherwise each string is one allowed option.
        /// </summary>
        public IList<string>? OptionValues { get; set; }
        public bool? IsDataPoint { get; set; }
        /// <summary>
        /// IconId references the icon, while IconUrl carries its resolved location when filled.
        /// </summary>
        public Guid? IconId { get; set; }
        public string? IconUrl { get; set; }
    }
}
