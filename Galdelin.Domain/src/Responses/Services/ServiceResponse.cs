/*
 * Describes a service with name, description, counts of object types and fields, and lists of
 * fields and device type requirements.
 */
using Galdelin.Domain.Responses.Fields;
using System;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Services;

public class ServiceResponse : BaseResponse, IHasUniqueId
{
    public string Name { get; set; }

    public string Description { get; set; }

    public int ObjectTypesCount { get; set; }

    public int FieldsCount { get; set; }

    public Guid UniqueId { get; set; }

    /// <summary>
    /// Array.Empty defaults are fixed-size, so assign a new list before adding items.
    /// </summary>
    public IList<FieldResponse> Fields { get; set; } = Array.Empty<FieldResponse>();

    public IList<ServiceDeviceTypeResponse> ServiceDeviceTypes { get; set; } = Array.Empty<ServiceDeviceTypeResponse>();
}
