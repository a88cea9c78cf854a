/*
 * MediatR request, answered with a bool, that carries the full set of account fields for an
 * update: identity and CRM references, working hours, countries, billing and payment terms, the
 * three addresses and alarm configuration. It implements IHasUniqueId through UniqueId, which also
 * forms RoutingKey, so every update of the same account shares one routing key. MessageId is built
 * from a fresh GUID on each read, so two reads never match.
 */
using Galdelin.Domain.Commands.Addresses;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.WorkingHours;
using MediatR;

namespace Galdelin.Domain.Commands.Accounts;

public class UpdateAccountCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public UpdateAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string ResellerReference { get; set; }
    public string CustomerType { get; set; }
    public string Website { get; set; }
    public string ReferenceKey { get; set; }

    public string KVKCOCNumber { get; set; }
    public string Description { get; set; }
    public EWorkingHoursType WorkingHoursType { get; set; }
    public WorkingHoursScheduleInfo WorkingHours { get; set; }
    public IList<int> Countries { get; set; }
    /// <summary>
    /// Nullable here, unlike the ParentId of CreateAccountCommand, so an update can be sent with no
    /// parent value at all.
    /// </summary>
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }
    public string AccountNumber { get; set; }
    public int? AccountType { get; set; }
    public int? AccountIndustry { get; set; }
    public string BOBOID { get; set; }
    public string Notes { get; set; }

    public Guid? AccountOwnerUniqueId { get; set; }
    public string MultiViewerId { get; set; }
    public bool IsYearMileageNotificationEnabled { get; set; }
    public double? YearMileageThreshold { get; set; }
    public string AFASDebitNumber { get; set; } 
    /// <summary>
    /// Uses the same UpdateAddressCommand shape as VisitingAddress and ShippingAddress below, and
    /// each of the three can be null on its own.
    /// </summary>
    public UpdateAddressCommand BillingAddress { get; set; }
    public string BankAccount { get; set; }
    public string VATNumber { get; set; }
    public string VATShifted { get; set; }
    public int? PaymentTermInDays { get; set; }
    public EPaymentMethod? PaymentMethod { get; set; }
    public UpdateAddressCommand VisitingAddress { get; set; }
    public UpdateAddressCommand ShippingAddress { get; set; }
    public AlarmConfigurations AlarmsConfiguration { get; set; }
    public bool? TerminateSubscriptionsAtUninstallDate { get; set; }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
