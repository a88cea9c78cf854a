/*
 * MediatR request, answered with a bool, that carries a CRM-side account update. Unlike
 * UpdateAccountCommand, invoicing address, phone number and default working hours arrive here as
 * plain strings. UniqueId implements IHasUniqueId and serves as RoutingKey, while MessageId is a
 * new GUID on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.Accounts;

public class UpdateAccountCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string ResellerReference { get; set; }
    public string InvoicingAddress { get; set; }
    public string CustomerType { get; set; }
    public string Website { get; set; }
    public string PhoneNumber { get; set; }
    public string BankAccount { get; set; }
    public string VATNumber { get; set; }
    public string KVKCOCNumber { get; set; }
    public string Description { get; set; }
    public string DefaultWorkingHours { get; set; }
    public IList<int> Countries { get; set; }
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }

    public UpdateAccountCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
