/*
 * Input linking a subscription to a device for an account, with a start date, the starting user, a
 * monthly value in a currency, and a migration flag.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Devices.Subscriptions;

public class AddSubscriptionToDeviceRequest : BaseRequest
{
    public Guid AccountId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid SubscriptionId { get; set; }
    public DateTime StartDate { get; set; }
    public Guid StartUserId { get; set; }
    public ECurrency Currency { get; set; }
    public double ValuePerMonth { get; set; }
    public bool IsMigration { get; set; }
}
