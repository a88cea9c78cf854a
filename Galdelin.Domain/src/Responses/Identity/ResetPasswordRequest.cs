/*
 * Carries a password reset: required email and OTP, plus an optional confirmation code and new
 * password.
 */
namespace Galdelin.Domain.Responses.Identity
{
    public class ResetPasswordRequest
    {
        public Guid? ConfirmationCode { get; set; }
        public string? Password { get; set; }
        public string OTP { get; set; } = null!;
        public string Email { get; set; } = null!;
    }
}
