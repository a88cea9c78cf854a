/*
 * Names an identifier for a device type and carries both a numeric long Id and a Guid UniqueId.
 */
namespace Galdelin.Domain.Responses.DeviceProfiles;

public class IdentifierResponse : BaseResponse, IHasUniqueId
{
    public IdentifierResponse()
    {
    }

    public long Id { get; set; }
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string DeviceType { get; set; }
}
