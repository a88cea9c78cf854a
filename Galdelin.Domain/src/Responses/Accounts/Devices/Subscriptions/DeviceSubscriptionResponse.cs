/*
 * Output describing a device's subscription: service, device, object, dates, start and end users,
 * type, invoice owner, status, access and invoicing end dates, price, account and plan.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Subscriptions;

namespace Galdelin.Domain.Responses.Accounts.Devices.Subscriptions
{
    public class DeviceSubscriptionResponse : BaseResponse, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public string ServiceName { get; set; }
        public SimplifiedDeviceResponse Device { get; set; }
        public Guid ObjectId { get; set; }
        public string ObjectName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public UserResponse EndUser { get; set; }
        /// <summary>
        /// SubscriptionType is plain text here, not the ESubscriptionType enum.
        /// </summary>
        public string SubscriptionType { get; set; }
        public string InvoiceOwnerName { get; set; }
        public ESubscriptionStatus SubscriptionStatus { get; set; }
        public DateTime DeviceAccessEndDate { get; set; }
        public DateTime InvoicingEndDate { get; set; }
        public ECurrency Currency { get; set; }
        public double ValuePerMonth { get; set; }
        public Guid AccountId { get; set; }
        /// <summary>
        /// Subscription and StartUser start as empty objects, while Device and EndUser stay null
        /// until set.
        /// </summary>
        public SubscriptionResponse Subscription { get; set; } = new SubscriptionResponse();
        public UserResponse StartUser { get; set; } = new UserResponse();
    }
}
