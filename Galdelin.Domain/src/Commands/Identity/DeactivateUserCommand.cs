using MediatR;

namespace Galdelin.Domain.Commands.Identity;

/// <summary>
/// Request, answered with a bool, for one user; the constructor sets the user id, which serves as
/// both MessageId and routing key.
/// </summary>
public class DeactivateUserCommand : BaseCommand, IRequest<bool>
{
    public DeactivateUserCommand(Guid userId, string issuedBy) : base(issuedBy)
    {
        UserId = userId;
    }

    public Guid UserId { get; set; }

    public override string MessageId => UserId.ToString();
    public override string RoutingKey => UserId.ToString();
}
