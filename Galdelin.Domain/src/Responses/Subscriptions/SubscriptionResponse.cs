/*
 * Describes a subscription plan with audit fields, its contract terms, a monthly price in a given
 * currency, the linked service, compatible device types and alarm settings.
 */
using System;
using System.Collections.Generic;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Services;

namespace Galdelin.Domain.Responses.Subscriptions;

public class SubscriptionResponse : BaseResponse
{
    public string Name { get; set; }
    public string Details { get; set; }
    public ESubscriptionType SubscriptionType { get; set; }
    public EContractTerm ContractTerm { get; set; }
    /// <summary>
    /// ushort limits both month counts to 0..65535, so a negative value cannot be represented.
    /// </summary>
    public ushort ProlongationInMonths { get; set; }
    public ushort TerminationInMonths { get; set; }
    public ECurrency Currency { get; set; }
    public double ValuePerMonth { get; set; }
    /// <summary>
    /// Starts as an empty list so callers can add without a null check, unless a deserializer
    /// assigns an explicit null.
    /// </summary>
    public IList<DeviceTypeResponse> DeviceTypes { get; set; } = new List<DeviceTypeResponse>();
    public ServiceResponse Service { get; set; }
    public Guid UniqueId { get; set; }
    public AlarmConfigurations AlarmsConfiguration { get; set; }
}
