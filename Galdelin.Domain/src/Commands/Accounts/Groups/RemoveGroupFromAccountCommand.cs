/*
 * Carries a MediatR request, answered with a bool, to remove one group from an account.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Groups;

public class RemoveGroupFromAccountCommand : BaseCommand, IRequest<bool>
{

    public RemoveGroupFromAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid AccountId { get; set; }
    public Guid GroupId { get; set; }

    /// <summary>
    /// The two Guids are joined with no separator into one 72-character string.
    /// </summary>
    public override string MessageId => $"{AccountId}{GroupId}";
    public override string RoutingKey => $"{AccountId}";
}
