/*
 * Describes an object type with its name, parent type and icon, lists of fields, device types and
 * services, and separate counts for each and for objects.
 */
using Galdelin.Domain.Responses.Fields;
using Galdelin.Domain.Responses.Icons;
using Galdelin.Domain.Responses.Services;
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.ObjectTypes;

public class ObjectTypeResponse : BaseResponse, IHasUniqueId
{
    public string Name { get; set; }

    public ObjectTypeResponse ParentObjectType { get; set; }

    public IconResponse Icon { get; set; }

    /// <summary>
    /// Array.Empty defaults are fixed-size, so calling Add on an unassigned list throws
    /// NotSupportedException; assign a new list before adding.
    /// </summary>
    public IList<FieldResponse> Fields { get; set; } = Array.Empty<FieldResponse>();

    public IList<DeviceTypeProfileResponse> DeviceTypes { get; set; } = Array.Empty<DeviceTypeProfileResponse>();

    public IList<ServiceResponse> Services { get; set; } = Array.Empty<ServiceResponse>();

    /// <summary>
    /// The counts are set independently of the lists, so they can be filled while the lists stay
    /// empty.
    /// </summary>
    public int FieldsCount { get; set; }

    public int DeviceTypesCount { get; set; }

    public int ServicesCount { get; set; }

    public int ObjectsCount { get; set; }

    public Guid UniqueId { get; set; }
}
