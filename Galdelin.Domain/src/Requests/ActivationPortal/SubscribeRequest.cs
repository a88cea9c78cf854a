/*
 * Gathers one activation order: a private-order flag, company and contact details, subscription,
 * optional account, bank details, activation code, device, installation and alarm persons.
 */
namespace Galdelin.Domain.Requests.ActivationPortal;

public class SubscribeRequest
{
    public bool IsPrivateOrder { get; set; }
    public CompanyInfo? CompanyInfo { get; set; }
    public ContactInfo? UserInfo { get; set; }
    public Guid SubscriptionId { get; set; }
    public Guid? AccountId { get; set; }
    public string? AccountHolderName { get; set; }
    public string? BankAccountNumber { get; set; }
    public string? ActivationCode { get; set; }
    public Guid DeviceId { get; set; }
    public Guid InstallationId { get; set; }
    /// <summary>
    /// Starts as an empty list, so entries can be added without creating it first.
    /// </summary>
    public IList<ContactInfo> AlarmPersons { get; set; } = new List<ContactInfo>();
}
