/*
 * MediatR request, answered with a bool, that carries the minimal CRM account fields: name, debtor
 * number, customer type and an optional parent. UniqueId satisfies IHasUniqueId and is the
 * RoutingKey.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.Accounts;

public class CreateAccountCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string CustomerType { get; set; }
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }

    public CreateAccountCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
