/*
 * Single flag for emailing on user creation; false unless it is assigned.
 */
namespace Galdelin.Domain.Configuration
{
    public class NotificationSettings
    {
        public bool SendEmailOnUserCreation { get; set; }
    }
}
