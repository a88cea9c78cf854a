/*
 * Cancels a device subscription picked by UniqueId, with separate dates for ending device access
 * and ending invoicing.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.Devices.Subscriptions;

public class CancelDeviceSubscriptionRequest : BaseUpdateRequest, IHasUniqueId
{
   public Guid UniqueId { get; set; }
   /// <summary>
   /// Both dates are non-nullable, so an omitted date becomes DateTime.MinValue.
   /// </summary>
   public DateTime DeviceAccessEndDate { get; set; }
   public DateTime InvoicingEndDate { get; set; }
}
