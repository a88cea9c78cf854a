/*
 * Settings for one environment: ADB2C client, authority and tenant; base URLs and subscription
 * values for several APIs; map, telemetry, live update and blob storage values; and email template
 * defaults.
 */
namespace Galdelin.Domain.Configuration
{
    public class WhiteLabelSettings
    {
        public string EnvironmentName { get; set; }

        public string ADB2CClientId { get; set; }

        public string ADB2CAuthority { get; set; }

        public string ADB2CTenant { get; set; }

        public string ActivationPortalApiUrl { get; set; }

        public string ActivationPortalApiSubscription { get; set; }

        public string ApiBaseUrl { get; set; }

        public string ApiSubscription { get; set; }

        public string FietsGestolenApiUrl { get; set; }

        public string FietsGestolenApiSubscription { get; set; }

        public string GoogleMapsApiKey { get; set; }

        public string MicrosoftInisghtsInstrumentKey { get; set; }

        public string LiveUpdateUrl { get; set; }

        public string BlobAccountName { get; set; }

        public string BlobConnectionString { get; set; }

        /// <summary>
        /// These header image, footer image and footer text defaults apply unless configuration
        /// sets other values.
        /// </summary>
        public string DefaultHeaderTemplateUrl { get; set; } = "http://images.example/email/header/1000x1000.png";

        public string DefaultFooterTemplateUrl { get; set; } = "http://images.example/email/footer/150x34.png";

        public string DefaultFooterTextLine1 { get; set; } = "Voorbeeldstraat 1  |  1000 AA Voorbeeldstad  |  tracking.example";

        /// <summary>
        /// Starts as an empty list, so it is not null when configuration leaves it unset.
        /// </summary>
        public List<string> ApiManagementApiNames { get; set; } = new List<string>();
    }
}
