namespace Galdelin.Domain.Events;

/// <summary>
/// Stream name prefixes of account-scoped events.
/// </summary>
public static class StreamPrefixes
{
    public const string NamePrefixDevices = "devices";
    public const string NamePrefixAccounts = "accounts";
    public const string NamePrefixObjects = "objects";
    public const string NamePrefixObjectTypes = "objecttypes";
    public const string NamePrefixGroups = "groups";
}
