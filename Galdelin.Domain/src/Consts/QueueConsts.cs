/*
 * Gathers the queue names as string constants, one nested class per command. Being const is what
 * lets them appear as attribute arguments, which C# accepts only as constant expressions. It also
 * means each value is copied into every assembly that uses it when that assembly is compiled, so a
 * renamed queue reaches a caller only once the caller is rebuilt. Each value spells the command in
 * lower-case kebab case and ends with the service or listener it serves, and no two values here
 * are equal.
 */
namespace Galdelin.Domain.Consts;

/// <summary>
/// Queue names for <see cref="Commands.Attributes.QueueAttribute"/>: one class per command, one
/// queue per listening service.
/// </summary>
public static class QueueConsts
{
    /// <summary>
    /// The same four services as the object update group below: core, notification, transport and
    /// billing.
    /// </summary>
    public static class UpdateDeviceCommandQueueNames
    {
        public const string CoreService = "update-device-command-core-service";
        public const string NotificationService = "update-device-command-notification-service";
        public const string TransportService = "update-device-command-transport-service";
        public const string BillingService = "update-device-command-billing-service";
    }

    public static class UpdateObjectCommandQueueNames
    {
        public const string CoreService = "update-object-command-core-service";
        public const string NotificationService = "update-object-command-notification-service";
        public const string TransportService = "update-object-command-transport-service";
        public const string BillingService = "update-object-command-billing-service";
    }

    /// <summary>
    /// Here the fourth queue belongs to a migration service rather than billing.
    /// </summary>
    public static class UpdateDeviceMetadataCommandQueueNames
    {
        public const string CoreService = "update-device-metadata-command-core-service";
        public const string NotificationService = "update-device-metadata-command-notification-service";
        public const string TransportService = "update-device-metadata-command-transport-service";
        public const string MigrationService = "update-device-metadata-command-migration-service";
    }

    /// <summary>
    /// Just two queues, core and migration.
    /// </summary>
    public static class UpdateSylevexDeviceStatusCommandQueueNames
    {
        public const string CoreService = "update-sylevex-device-status-command-core-service";
        public const string MigrationService = "update-sylevex-device-status-command-migration-service";
    }

    /// <summary>
    /// CoreService keeps the -core-service ending while the names nested under Production end in
    /// -listener, so a command marked with every name in this group carries seven queue attributes.
    /// </summary>
    public static class UpdateDeviceLocationCommandQueueNames
    {
        public const string CoreService = "update-device-location-command-core-service";

        public static class Production
        {
            public const string MigrationListener = "update-device-location-command-migration-listener";
            public const string TransportListener = "update-device-location-command-transport-listener";
            public const string NotificationListener = "update-device-location-command-notification-listener";
            public const string AlarmListener = "update-device-location-command-alarm-listener";
            public const string MailListener = "update-device-location-command-mail-listener";
            public const string SmsListener = "update-device-location-command-sms-listener";
        }
    }

    /// <summary>
    /// Mirrors the device location group entry for entry, with object in place of device.
    /// </summary>
    public static class UpdateObjectLocationCommandQueueNames
    {
        public const string CoreService = "update-object-location-command-core-service";

        public static class Production
        {
            public const string MigrationListener = "update-object-location-command-migration-listener";
            public const string TransportListener = "update-object-location-command-transport-listener";
            public const string NotificationListener = "update-object-location-command-notification-listener";
            public const string AlarmListener = "update-object-location-command-alarm-listener";
            public const string MailListener = "update-object-location-command-mail-listener";
            public const string SmsListener = "update-object-location-command-sms-listener";
        }
    }

    /// <summary>
    /// The one value with no service or listener suffix, held in a constant named Production rather
    /// than after a service.
    /// </summary>
    public static class ReportDeviceToTrigionCommandQueueNames
    {
        public const string Production = "report-device-to-trigion-command";
    }

    /// <summary>
    /// The class name lacks the Command word the other groups carry, though its value still
    /// contains -command-.
    /// </summary>
    public static class ChangeDeviceProfileQueueNames
    {
        public const string CoreService = "change-device-profile-command-core-service";
    }

    /// <summary>
    /// This group and the two after it each name a single core-service queue.
    /// </summary>
    public static class CancelDeviceSubscriptionCommandQueueNames
    {
        public const string CoreService = "cancel-device-subscription-command-core-service";
    }

    public static class AddSubscriptionToDeviceCommandQueueNames
    {
        public const string CoreService = "add-subscription-to-device-command-core-service";
    }

    public static class ActivateSylevexSt2DeviceCommandQueueNames
    {
        public const string CoreService = "activate-sylevex-st2-device-command-core-service";
    }
}
