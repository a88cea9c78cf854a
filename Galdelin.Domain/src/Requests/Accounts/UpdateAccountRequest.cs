/*
 * Carries the editable state of an account in one request: identity and billing data, working
 * hours, addresses, alarm settings, country codes and flags. It embeds other request types:
 * WorkingHoursScheduleInfo for the schedule, AlarmConfigurations for per-alarm settings, and
 * UpdateAddressRequest for the billing, visiting and shipping addresses. Most fields are nullable,
 * so an omitted value stays null, while the non-nullable fields fall back to their type defaults.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Id;
using Galdelin.Domain.WorkingHours;

using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests.Accounts;

public class UpdateAccountRequest : BaseUpdateRequest, IHasUniqueId
{
    public string? Name { get; set; }

    public string? DebtorNumber { get; set; }

    public string? ResellerReference { get; set; }

    public string? InvoicingAddress { get; set; }

    public string? CustomerType { get; set; }

    public string? Website { get; set; }

    public string? KVKCOCNumber { get; set; }

    public string? Description { get; set; }

    /// <summary>
    /// The string enum converter makes System.Text.Json read and write this value as the enum
    /// member name instead of its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public EWorkingHoursType WorkingHoursType { get; set; }

    public WorkingHoursScheduleInfo? WorkingHours { get; set; }

    /// <summary>
    /// Non-nullable, so an omitted value deserializes to Guid.Empty.
    /// </summary>
    public Guid UniqueId { get; set; }

    public string? AccountNumber { get; set; }

    public int? AccountType { get; set; }

    public int? AccountIndustry { get; set; }

    public string? BOBOID { get; set; }

    public string? Notes { get; set; }

    public Guid? AccountOwnerUniqueId { get; set; }

    public string? ReferenceKey { get; set; }

    public Guid? ParentId { get; set; }

    public string? MultiViewerId { get; set; }

    /// <summary>
    /// A plain bool that becomes false when omitted, while the nullable threshold next to it stays
    /// null.
    /// </summary>
    public bool IsYearMileageNotificationEnabled { get; set; }

    public double? YearMileageThreshold { get; set; }

    public IList<int>? Countries { get; set; }
    public string? AFASDebitNumber { get; set; }
    public Addresses.UpdateAddressRequest? BillingAddress { get; set; }
    public string? BankAccount { get; set; }
    public string? VATNumber { get; set; }
    public string? VATShifted { get; set; }
    public int? PaymentTermInDays { get; set; }

    /// <summary>
    /// Uses the same name-based enum converter; because the property is nullable, null is still
    /// accepted.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public EPaymentMethod? PaymentMethod { get; set; }
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
    public Addresses.UpdateAddressRequest? VisitingAddress { get; set; }
    public Addresses.UpdateAddressRequest? ShippingAddress { get; set; }

    public bool? TerminateSubscriptionsAtUninstallDate { get; set; }
    /// <summary>
    /// Starts as true, so a request that omits it keeps true; only an explicit false or null
    /// changes it.
    /// </summary>
    public bool? DoPatchUpdate { get; set; } = true;
}
