namespace Galdelin.Domain.Requests.Subscriptions.DeviceTypes
{
    /// <summary>
    /// Links one device type to a subscription.
    /// </summary>
    public class AssignDeviceTypeToSubscriptionRequest : BaseRequest
    {
        public Guid DeviceTypeId { get; set; }
    }
}
