/*
 * Pairs a device type with its required and optional modules.
 */
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceTypes;
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Services;

public class ServiceDeviceTypeResponse
{
    /// <summary>
    /// default! silences the nullable warning but leaves these properties null until assigned.
    /// </summary>
    public DeviceTypeResponse DeviceType { get; set; } = default!;
    public IList<DeviceModuleResponse> RequiredModules { get; set; } = default!;
    public IList<DeviceModuleResponse> OptionalModules { get; set; } = default!;
}
