/*
 * Carries one white-label configuration for an account, with audit fields. It holds URLs, branding
 * images and colours, social profile links, email sender and footer content, and a contact phone.
 * It also holds setup progress flags for deployment, DNS, Azure B2C and the login page, plus an
 * overall Status.
 */
using System;
using Galdelin.Domain.Enums.WhiteLabels;

namespace Galdelin.Domain.Responses.WhiteLabels;

public class WhiteLabelConfigResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Url { get; set; }
    public Guid AccountId { get; set; }
    public string AccountName { get; set; }
    public string AccountWebsite { get; set; }
    public string BackgroundImageUrl { get; set; }
    public string LightThemeLogoUrl { get; set; }
    public string DarkThemeLogoUrl { get; set; }
    public string EmailHeaderImage { get; set; }
    public string EmailFooterImage { get; set; }
    /// <summary>
    /// The colours are free strings, and no format is enforced here.
    /// </summary>
    public string HighlightColor { get; set; }
    public string PrimaryColor { get; set; }
    public string SecondaryColor { get; set; }
    public string MobileLogoUrl { get; set; }
    public string AzureAdPolicyName { get; set; }
    public bool ShouldCreateUsers { get; set; }
    /// <summary>
    /// These setup flags are tracked separately from Status, and nothing here keeps them consistent
    /// with each other.
    /// </summary>
    public bool IsDeployPipelineConfigured { get; set; }
    public bool IsApplicationCreated { get; set; }
    public string DeploymentToken { get; set; }
    public bool IsDnsConfigured { get; set; }
    public bool IsAzureB2CConfigured { get; set; }
    public bool IsLoginPageConfigured { get; set; }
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
    /// <summary>
    /// The only property with a non-default initial value, so a new instance, or JSON that omits
    /// this field, reports true.
    /// </summary>
    public bool EnableAfasIntegration { get; set; } = true;
    public string PhoneNumber { get; set; }
    public string PhoneNumberText { get; set; }
    public EWhiteLabelStatus Status { get; set; }
}
