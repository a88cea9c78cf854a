/*
 * Names the new subscription and service for an object.
 */
namespace Galdelin.Domain.Requests.Objects;

public class ReplaceObjectSubscriptionTypeRequest : BaseRequest
{
    public Guid SubscriptionId { get; set; }
    public Guid ServiceId { get; set; }
}
