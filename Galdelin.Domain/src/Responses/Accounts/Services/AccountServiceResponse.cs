/*
 * Nests account-specific service data: a service holds subscriptions, and each subscription lists
 * device-type profile selections and features.
 */
using Galdelin.Domain.Responses.Features;
using Galdelin.Domain.Responses.DeviceProfiles;
using Galdelin.Domain.Responses.Services;
using Galdelin.Domain.Responses.Subscriptions;
using Galdelin.Domain.Responses.DeviceTypes;

namespace Galdelin.Domain.Responses.Accounts.Services;

public class AccountServiceResponse : ServiceResponse
{
    /// <summary>
    /// Subscriptions has no initializer and is null until assigned, unlike the nested lists, which
    /// start empty.
    /// </summary>
    public IList<AccountServiceSubscriptionResponse> Subscriptions { get; set; }
}

public class AccountServiceSubscriptionResponse : SubscriptionResponse
{
    public IList<AccountServiceSubscriptionDeviceTypeResponse> DeviceTypeProfiles { get; set; } = [];
    public IList<AccountServiceSubscriptionFeatureResponse> Features { get; set; } = [];
}

public class AccountServiceSubscriptionDeviceTypeResponse
{
    public SimplifiedDeviceTypeResponse DeviceType { get; set; }

    // To determine which device profile is selected
    public BaseDeviceProfileResponse Profile { get; set; }
    /// <summary>
    /// ProfileId is nullable and separate from Profile, so a selection can carry an id without the
    /// profile object.
    /// </summary>
    public Guid? ProfileId { get; set; }
}

public class AccountServiceSubscriptionFeatureResponse
{
    public FeatureResponse Feature { get; set; }
}
