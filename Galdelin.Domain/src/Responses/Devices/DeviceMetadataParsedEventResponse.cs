/*
 * Carries one parsed device metadata event: the device's identity, a non-nullable EventDate, four
 * nullable processing timestamps, and labelled metadata entries. The metadata list starts empty
 * rather than null.
 */
using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Devices;

public class DeviceMetadataParsedEventResponse
{
    public DeviceMetadataParsedEventResponse()
    {
    }

    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public DateTime EventDate { get; set; }

    public DateTime? EventEnqueuedUtcTime { get; set; }
    public DateTime? EventProcessedUtcTime { get; set; }
    public DateTime? DeviceSentDate { get; set; }
    public DateTime? ReceivedDate { get; set; }

    public IList<SimplifiedMetadataWithLabelResponse> Metadata { get; set; } = new List<SimplifiedMetadataWithLabelResponse>();
}
