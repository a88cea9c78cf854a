/*
 * MediatR request, answered with a bool, that links a user to an account with a role, an optional
 * key and the objects or object groups they are tied to. RoutingKey is the AccountId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Users;

public class AssignUserToAccountCommand : BaseCommand, IRequest<bool>
{
    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    public Guid Role { get; set; }
    public Guid? Key { get; set; }
    public bool IsAlarmContact { get; set; }
    public IList<Guid> LinkedObjects { get; set; }
    public IList<Guid> LinkedObjectGroups { get; set; }
    /// <summary>
    /// Defaults to int.MaxValue when the sender leaves it unset, and LinkedToAllObjects below
    /// defaults to true.
    /// </summary>
    public int? Priority { get; set; } = int.MaxValue;
    public bool? LinkedToAllObjects { get; set; } = true;

    public AssignUserToAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => AccountId.ToString();
}
