/*
 * Asks for an email check before a password reset, with optional whitelabel and app-request flags.
 */
namespace Galdelin.Domain.Responses.Identity
{
    public class VerifyEmailRequestForPasswordReset
    {
        public string Email { get; set; } = null!;
        public Guid? WhitelabelId { get; set; }
        public bool? IsAppRequest { get; set; }
    }
}
