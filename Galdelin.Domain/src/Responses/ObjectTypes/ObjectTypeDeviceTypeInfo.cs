/*
 * Links a device type to its default profile by id, with optional CanFile name, path and content
 * type.
 */
using System;

namespace Galdelin.Domain.Responses.ObjectTypes;

public class ObjectTypeDeviceTypeInfo
{
    public Guid DeviceTypeId { get; set; }

    /// <summary>
    /// Non-nullable, so an unset profile id reads as Guid.Empty rather than null.
    /// </summary>
    public Guid DefaultProfileId { get; set; }

    public string? CanFileName { get; set; }

    public string? CanFilePath { get; set; }

    public string? CanFileContentType { get; set; }
}
