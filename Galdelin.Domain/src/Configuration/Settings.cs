/*
 * Root configuration object that gathers every section the application reads: storage and
 * messaging connections, identity, email, CRM, geocoding and device ingestion. Most sections are
 * reference-typed properties that stay null until assigned, so readers must handle null.
 * InstallationSettings, Slack and NotificationSettings are created up front, and several small
 * types are reused for more than one section.
 */
namespace Galdelin.Domain.Configuration
{
    public class Settings
    {
        /// <summary>
        /// Typed as a bare connection string, unlike the named ServiceBusSettings used under
        /// TcpServerSettings.
        /// </summary>
        public ConnectionStringSettings ServiceBus { get; set; }

        public BlobSettings Blob { get; set; }

        public ConnectionStringSettings EventHub { get; set; }

        public AzureADSettings AzureAD { get; set; }
        public string DMVBaseUrl { get; set; }
        public SendGridSettings SendGrid { get; set; }
        public string PlatformUrl { get; set; }
        public string PlatformName { get; set; }
        public string CustomerPlatformUrl { get; set; }
        public string CustomerPlatformName { get; set; }
        public MessageBirdSettings MessageBird { get; set; }
        public CosmosDbSettings Cosmos { get; set; }
        /// <summary>
        /// Second Cosmos DB account, separate from Cosmos, with the same account-and-key shape.
        /// </summary>
        public CosmosDbSettings CosmosVTracer { get; set; }
        public AdminPortalApiSettings AdminPortalApi { get; set; }
        public CrmApiSettings CrmApi { get; set; }
        public KiwaApiSettings KiwaApi { get; set; }
        public CrmDefaultValues CrmDefaultValues { get; set; }
        public ApiManagementConfig ApiManagementInfo { get; set; }
        public string CertificatePassword { get; set; }
        public string RootDirectory { get; set; }
        public FietsGestolenSettings FietsGestolenSettings { get; set; }
        public string ReplyTo { get; set; }
        public string ReplyToAdminDisplayName { get; set; }
        public string ReplyToCustomerDisplayName { get; set; }
        /// <summary>
        /// These four sections, LocationApiSettings and MultiviewerSettings all reuse the
        /// key-and-base-URL shape of AdminPortalApiSettings, each bound separately.
        /// </summary>
        public AdminPortalApiSettings VTracerAdminApiSettings { get; set; }
        public AdminPortalApiSettings HereSettings { get; set; }
        public AdminPortalApiSettings GoogleSettings { get; set; }
        public AdminPortalApiSettings OpenCageSettings { get; set; }
        
        /// <summary>
        /// Plain bool, so it reads false when not set.
        /// </summary>
        public bool UseGeocodeService { get; set; }
        public BlobSettings StreamAnalyticsStorage { get; set; }
        public MVDataIngestionSettings MVDataIngestionSettings { get; set; }
        public TcpServerSettings TcpServerSettings { get; set; }
        public AdminPortalApiSettings LocationApiSettings { get; set; }
        public AlarmDeskSettings AlarmDeskSettings { get; set; }
        public AdminPortalApiSettings MultiviewerSettings { get; set; }
        public MVApiSettings MultiviewerInternalSettings { get; set; }
        public TrigionApiSettings TrigionApiSettings { get; set; }
        /// <summary>
        /// Like UseGeocodeService, these two flags read false unless assigned.
        /// </summary>
        public bool ShouldSendEmails { get; set; }
        public bool IsDev { get; set; }
        public string EncryptionKey { get; set; }
        public BlobSettings PLFilesStorage { get; set; }
        public AzureADManagementSettings AzureADManagement { get; set; }
        public WhiteLabelSettings WhiteLabelSettings { get; set; }
        public GithubSettings GithubSettings { get; set; }
        public IngestionSettings IngestionSettings { get; set; }
        /// <summary>
        /// Created eagerly, so readers get the template Guid default without a null check.
        /// </summary>
        public InstallationSettings InstallationSettings { get; set; } = new InstallationSettings();
        /// <summary>
        /// Created eagerly, but both hook URLs stay null until they are set.
        /// </summary>
        public SlackSettings Slack { get; set; } = new SlackSettings();
        public AzureNotificationHubsSettings AzureNotificationHubsSettings { get; set; }
        public ZohoSettings ZohoSettings { get; set; }
        public NotificationSettings NotificationSettings { get; set; } = new NotificationSettings();
        public string InstallationActivationEmail { get; set; }
        public string InstallationAdministrationEmail { get; set; }
        public AfasOnlineApiClientOptions AfasSettings { get; set; }
        /// <summary>
        /// Nullable but initialized to false, so null appears only if it is assigned explicitly.
        /// </summary>
        public bool? DisableDistributedCaching { get; set; } = false;
        /// <summary>
        /// No default; null means that no minimum offset was given.
        /// </summary>
        public double? MinMileageOffsetForRides { get; set; }
    }

    /// <summary>
    /// Two Slack webhook URL strings, reached through Settings.Slack.
    /// </summary>
    public class SlackSettings
    {
        public string RecertificationHookUrl { get; set; }
        public string DeviceWatchlistHookUrl { get; set; }
    }
}
