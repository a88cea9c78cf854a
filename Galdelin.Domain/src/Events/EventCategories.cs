namespace Galdelin.Domain.Events;

/// <summary>
/// Event categories, also used as the prefix of a stream id.
/// </summary>
public static class EventCategories
{
    public const string Objects = "objects";
    public const string Installations = "installations";
    public const string Accounts = "accounts";
    public const string ObjectTypes = "objecttypes";
    public const string Notifications = "notifications";
    public const string Devices = "devices";
    public const string Identity = "identity";
}
