/*
 * Maps each kind of outgoing email to a SendGrid template id string, and every property has its
 * own default. SendGridSettings.Templates starts as a new instance, so these defaults are present
 * unless a value is assigned. Each property can be set on its own without affecting the others.
 */
namespace Galdelin.Domain.Configuration
{
    public class SendGridEmailTemplates
    {
        public string UserCreatedTemplate { get; set; } = "<sendgrid-template-id-01>";
        /// <summary>
        /// Shares its default id with UserCreatedTemplate. Either property can still be assigned
        /// its own value.
        /// </summary>
        public string AlarmDeskEmailReportTemplate { get; set; } = "<sendgrid-template-id-01>";
        /// <summary>
        /// The next four ids cover the FietsGestolen flows: email confirmation, account
        /// registration, theft report and theft report confirmation.
        /// </summary>
        public string FietsGestolenEmailConfirmationTemplateId { get; set; } = "<sendgrid-template-id-02>";
        public string FietsGestolenAccountRegisteredTemplateId { get; set; } = "<sendgrid-template-id-03>";
        public string FietsGestolenTheftReportedTemplateId { get; set; } = "<sendgrid-template-id-04>";
        public string FietsGestolenTheftReportedConfirmationTemplateId { get; set; } = "<sendgrid-template-id-05>";
        public string InstallationConfirmation { get; set; } = "<sendgrid-template-id-06>";
        public string InstallerInstallationConfirmation { get; set; } = "<sendgrid-template-id-07>";
        public string DeviceReadyForActivation { get; set; } = "<sendgrid-template-id-08>";
        public string NewUserActivationConfirmation { get; set; } = "<sendgrid-template-id-09>";
        public string ProcessScheduledReport { get; set; } = "<sendgrid-template-id-10>";
        public string PasswordReset { get; set; } = "<sendgrid-template-id-11>";
        public string DeviceReplacedInstaller { get; set; } = "<sendgrid-template-id-12>";
        public string DeviceReplacedCustomer { get; set; } = "<sendgrid-template-id-13>";
        public string InstallerUninstallConfirmation { get; set; } = "<sendgrid-template-id-14>";
        public string CustomerUninstall { get; set; } = "<sendgrid-template-id-15>";
        public string UserInstallerCreatedTemplate { get; set; } = "<sendgrid-template-id-16>";
        public string PrivateDrivingLimitNotification { get; set; } = "<sendgrid-template-id-17>";
        /// <summary>
        /// Shares its default id with PrivateDrivingLimitNotification. Either can be assigned
        /// separately.
        /// </summary>
        public string DirectFlowCouldNotAutoActivateTemplate { get; set; } = "<sendgrid-template-id-17>";
    }
}
