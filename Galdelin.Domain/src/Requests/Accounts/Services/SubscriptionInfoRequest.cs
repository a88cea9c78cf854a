/*
 * Describes one subscription on a service update, keyed only by its Guid.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.Services;

public record SubscriptionInfoRequest(
   Guid SubscriptionUniqueId,
   ECurrency? Currency,
   double? SubscriptionPrice,
   IList<DeviceProfileInfoRequest> DeviceTypeProfiles,
   AlarmConfigurations AlarmsConfiguration,
   IList<Guid> Features
);
