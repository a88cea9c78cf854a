/*
 * User profile and preference update: name, phone, language, email notifications, security
 * question, working hours and notification switches.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;
using Galdelin.Domain.Requests.Objects;
using Galdelin.Domain.WorkingHours;
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests.UserSettings
{
    public class UpdateUserSettingsRequest : BaseUpdateRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public int LanguageId { get; set; }

        public bool? IsEmailNotificationEnabled { get; set; }

        public Guid? SecurityQuestionId { get; set; }

        public string SecurityQuestionResponse { get; set; }

        /// <summary>
        /// Written to JSON as its member name rather than as a number.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public EWorkingHoursType? WorkingHoursType { get; set; }

        public WorkingHoursScheduleInfo WorkingHours { get; set; }

        /// <summary>
        /// Defaults to all nine switches off when the body omits Notifications.
        /// </summary>
        public NotificationConfigurationInfo Notifications { get; set; }
            = new NotificationConfigurationInfo(
                false,
                false,
                false,
                false,
                false,
                false,
                false,
                false,
                false);
    }
}
