/*
 * Models a CRM order as an Id/Name base with a slim customer reference and a labelled service
 * type.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM.OrderDetailsTrackedObject;

public class OrderCrmResponse : CrmBaseResponse
{
    public CrmBaseResponse Customer { get; set; }
    public ServicetypeCrmResponse ServiceType { get; set; }
}

public class ServicetypeCrmResponse : CrmBaseResponse
{
    public string Label { get; set; }
    /// <summary>
    /// Non-nullable, so an absent value reads as false.
    /// </summary>
    public bool UsesSubnets { get; set; }
}
