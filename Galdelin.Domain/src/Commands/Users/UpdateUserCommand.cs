/*
 * Command updating a user's profile, password, sign-in and security question settings. UserId is
 * optional here, unlike in the reset command.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Users
{
    /// <summary>
    /// The update user command.
    /// </summary>
    public class UpdateUserCommand : BaseCommand, IRequest<bool>
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string PreferredLanguage { get; set; }

        public string HomeAddress { get; set; }

        public string Password { get; set; }

        public bool? RequestForcePasswordNextSignIn { get; set; }

        public Guid? UserId { get; set; }

        public Guid? SecurityQuestionId { get; set; }

        public string SecurityQuestionResponse { get; set; }

        public UpdateUserCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Routing uses Email rather than UserId, so an update that changes the email lands on a
        /// different key than earlier updates. The key is null when Email is unset.
        /// </summary>
        public override string RoutingKey => Email;
    }
}
