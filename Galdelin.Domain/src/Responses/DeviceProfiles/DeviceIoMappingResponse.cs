/*
 * Maps one device identifier to a data-point field, with an optional trigger mode, inversion flag,
 * dynamic fields and formula; nullable members stay null when not set.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.DeviceProfiles;

public class DeviceIoMappingResponse : BaseResponse, IHasUniqueId
{
    public DeviceIoMappingResponse()
    {
    }

    public Guid UniqueId { get; set; }
    public FieldResponse DataPoint { get; set; }
    public IdentifierResponse Identifier { get; set; }
    public ETriggerMode? TriggerMode { get; set; }
    public bool? IsInverted { get; set; }
    public string DynamicFields { get; set; }
    public string? Formula { get; set; }
}
