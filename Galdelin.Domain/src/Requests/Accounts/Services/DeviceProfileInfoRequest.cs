namespace Galdelin.Domain.Requests.Accounts.Services;

/// <summary>
/// Positional record pairing a device type id with a default profile id, both as init-only
/// properties.
/// </summary>
public record DeviceProfileInfoRequest(Guid DeviceTypeId, Guid DefaultProfileId);
