/*
 * Command carrying a new user's profile, password, sign-in and security question settings, and a
 * notification flag, for a bool-returning handler.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Users
{
    public class CreateUserCommand : BaseCommand, IRequest<bool>
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string PreferredLanguage { get; set; }

        public string HomeAddress { get; set; }

        public string Password { get; set; }

        public bool? RequestForcePasswordNextSignIn { get; set; }

        public Guid? SecurityQuestionId { get; set; }

        public string SecurityQuestionResponse { get; set; }

        public Guid? UserId { get; set; }

        /// <summary>
        /// Defaults to true unless the caller sets it to false.
        /// </summary>
        public bool SendEmailNotification { get; set; } = true;

        public CreateUserCommand(string issuedBy)
            : base(issuedBy)
        {
            // Each instance gets a fresh UserId here; to use a known id, set the property after
            // construction.
            UserId = Guid.NewGuid();
        }

        /// <summary>
        /// MessageId and RoutingKey are both Email, so two commands for the same Email share both.
        /// </summary>
        public override string MessageId => Email;

        public override string RoutingKey => Email;
    }
}
