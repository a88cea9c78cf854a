/*
 * Holds one service subscription with both its Guid and long ids, and non-nullable currency and
 * price.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Requests.Accounts.Services;

public record ServiceSubscriptionInfo(
   Guid SubscriptionUniqueId,
   long SubscriptionId,
   ECurrency Currency,
   double Price,
   IList<DeviceProfileInfoRequest> DeviceTypeProfiles,
   AlarmConfigurations AlarmsConfiguration,
   IList<Guid> Features
);
