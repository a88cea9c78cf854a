/*
 * Command setting a new password, and optionally a forced change at next sign-in, for the user
 * with UserId. Routing uses UserId, and MessageId is new on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Users
{
    public class ResetUserPasswordCommand : BaseCommand, IRequest<bool>
    {
        public string Password { get; set; }

        public bool? RequestForcePasswordNextSignIn { get; set; }

        public Guid UserId { get; set; }

        public ResetUserPasswordCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => UserId.ToString();
    }
}
