/*
 * Holds what the activation portal needs to set up an account and a subscription for a device:
 * whether it is a private order, company and user contacts, alarm persons, the chosen subscription
 * and service, bank details, and the device and installation ids. An implicit conversion builds it
 * from the ensure-account-and-create-subscription command, so such a command can be passed
 * wherever this type is expected.
 */
using Galdelin.Domain.Requests.ActivationPortal;
using Galdelin.Domain.Commands.ActivationPortal;

namespace Galdelin.Domain.Requests.Devices.Subscriptions;

public class ActivationPortalRequestInfo
{
    public Guid? AccountId { get; set; }
    public bool IsPrivateOrder { get; set; }
    public CompanyInfo? CompanyInfo { get; set; }
    public ContactInfo? UserInfo { get; set; }
    public IList<ContactInfo> AlarmPersons { get; set; } = new List<ContactInfo>();
    public Guid SubscriptionId { get; set; }
    public string? SubscriptionName { get; set; }
    public Guid ServiceId { get; set; }
    public string? ServiceName { get; set; }
    public double? SubscriptionPrice { get; set; }
    public string? AccountHolderName { get; set; }
    public string? BankAccountNumber { get; set; }
    public string? ActivationCode { get; set; }
    public Guid DeviceId { get; set; }
    public Guid InstallationId { get; set; }

    /// <summary>
    /// Copies the command's order type, account, company and user info, alarm persons, subscription
    /// id, activation code, bank details, and device and installation ids; SubscriptionName,
    /// ServiceId, ServiceName and SubscriptionPrice are not set, so they stay null or Guid.Empty.
    /// </summary>
    public static implicit operator ActivationPortalRequestInfo(EnsureAccountAndCreateSubscriptionForDeviceCommand request)
    {
        return new ActivationPortalRequestInfo
        {
            IsPrivateOrder = request.IsPrivateOrder,
            AccountId = request.AccountId,
            CompanyInfo = request.CompanyInfo,
            UserInfo = request.UserInfo,
            AlarmPersons = request.AlarmPersons,
            SubscriptionId = request.SubscriptionId,
            ActivationCode = request.ActivationCode,
            BankAccountNumber = request.BankAccountNumber,
            InstallationId = request.InstallationId,
            AccountHolderName = request.AccountHolderName,
            DeviceId = request.DeviceId
        };
    }
}
