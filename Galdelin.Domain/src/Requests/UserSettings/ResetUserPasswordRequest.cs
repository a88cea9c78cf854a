/*
 * Carries the new password for a user reset.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.UserSettings
{
    public class ResetUserPasswordRequest : BaseUpdateRequest
    {
        public string Password { get; set; }
    }
}
