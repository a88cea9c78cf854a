/*
 * Carries the full state of an account's white-label configuration: branding images and colours,
 * contact and social profile texts, provisioning progress flags, status, and behaviour switches.
 * It is the base for the update event, so both describe the whole configuration in
 * "white-labels-{UniqueId}".
 */
using System;
using Galdelin.Domain.Enums.WhiteLabels;

namespace Galdelin.Domain.Events.WhiteLabels
{
    public class WhiteLabelConfigurationCreatedEvent : BaseEvent, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public Guid AccountId { get; set; }
        public string HighlightColor { get; set; }
        public string BackgroundImageUrl { get; set; }
        public string LightThemeLogoUrl { get; set; }
        public string DarkThemeLogoUrl { get; set; }
        public string EmailHeaderImageUrl { get; set; }
        public string EmailFooterImageUrl { get; set; }
        public string AzureAdUrl { get; set; }
        /// <summary>
        /// Each provisioning step has its own flag, and every boolean here defaults to false when
        /// unset, with one exception.
        /// </summary>
        public bool ShouldCreateUsers { get; set; }
        public bool IsDeployPipelineConfigured { get; set; }
        public bool IsApplicationCreated { get; set; }
        public bool IsDnsConfigured { get; set; }
        public bool IsAzureB2CConfigured { get; set; }
        public bool IsLoginPageConfigured { get; set; }
        public EWhiteLabelStatus Status { get; set; }
        public string LoginPageUrl { get; set; }
        public string StaticSiteUrl { get; set; }
        public string FacebookProfile { get; set; }
        public string InstagramProfile { get; set; }
        public string XProfile { get; set; }
        public string LinkedInProfile { get; set; }
        public string FooterText { get; set; }
        public string TermsAndConditions { get; set; }
        public string Privacy { get; set; }
        public bool AllowRidesRegistrationReport { get; set; }
        public string ReplyToEmail { get; set; }
        public string ReplyToEmailName { get; set; }
        public string WebsiteText { get; set; }
        public string EmailAccountName { get; set; }
        public string EmailCopyrightYear { get; set; }
        public string FavIconUrl { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumberText { get; set; }
        public bool WhiteLabelFlowEnabled { get; set; }
        public bool SendOnboardingEmails { get; set; }
        public bool AllowUsersToLogin { get; set; }
        public bool CreateSubscriptionForEndCustomers { get; set; }
        public bool CreateAccountsInCrm { get; set; }
        /// <summary>
        /// This flag alone defaults to true, so an event built or deserialized without it has the
        /// integration enabled.
        /// </summary>
        public bool EnableAfasIntegration { get; set; } = true;

        public WhiteLabelConfigurationCreatedEvent()
        {
        }

        /// <summary>
        /// Shares the per-configuration stream with the activation, deactivation and update events.
        /// </summary>
        public override string StreamId => $"white-labels-{UniqueId}";

        public override string EventCategory => "white-labels";
    }
}
