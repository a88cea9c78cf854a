/*
 * Holds one metadata value with the reporting user and the field referenced only by Guid;
 * ReportedOn is non-nullable.
 */
namespace Galdelin.Domain.Responses.Devices;

public class SimplifiedMetadataResponse
{
    public SimplifiedMetadataResponse()
    {
    }

    public DateTime ReportedOn { get; set; }
    public Guid? ReportedBy { get; set; }
    public Guid? FieldId { get; set; }
    public string Value { get; set; }
    public string InformationType { get; set; }
}
