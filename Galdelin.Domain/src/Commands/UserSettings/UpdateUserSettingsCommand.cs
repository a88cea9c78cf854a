/*
 * Command updating the settings of the user with UniqueId: name, phone, language, security
 * question and answer, notification types, working hours and the email notification flag.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.WorkingHours;
using MediatR;

namespace Galdelin.Domain.Commands.UserSettings
{
    public class UpdateUserSettingsCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public int LanguageId { get; set; }

        public Guid UniqueId { get; set; }

        public Guid? SecurityQuestionId { get; set; }

        public string SecurityQuestionResponse { get; set; }

        public ENotificationType Notifications { get; set; }

        public EWorkingHoursType? WorkingHoursType { get; set; }

        public WorkingHoursScheduleInfo WorkingHours { get; set; }

        /// <summary>
        /// Starts as false, not null, when the caller leaves it unset.
        /// </summary>
        public bool? IsEmailNotificationEnabled { get; set; } = false;

        public UpdateUserSettingsCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Updates for one user share this routing key, while MessageId is a new GUID on each read.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
