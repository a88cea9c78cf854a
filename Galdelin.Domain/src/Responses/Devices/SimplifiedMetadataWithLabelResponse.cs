/*
 * Same as SimplifiedMetadataResponse plus FieldLabel, so a reader can show the field's label
 * without looking up FieldId.
 */
namespace Galdelin.Domain.Responses.Devices;

public class SimplifiedMetadataWithLabelResponse
{
    public SimplifiedMetadataWithLabelResponse()
    {
    }

    public DateTime ReportedOn { get; set; }
    public Guid? ReportedBy { get; set; }
    public Guid? FieldId { get; set; }
    public string FieldLabel { get; set; }
    public string Value { get; set; }
    public string InformationType { get; set; }
}
