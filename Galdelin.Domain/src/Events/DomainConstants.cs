namespace Galdelin.Domain.Events;

/// <summary>
/// Names read through nameof() by events; members are lower case because the name is the value.
/// </summary>
public static class DomainConstants
{
    public enum StreamEventCategory
    {
        alarms,
        accounts,
        objects,
        devices
    }
}
