/*
 * Models a tracked object attached to a CRM order: the order, the object's identifying and
 * physical details, and an array of links to tracking devices. Counters and dates are nullable, so
 * absent values stay null rather than reading as 0 or DateTime.MinValue.
 */
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.TrackedObjectTrackedDevice;

namespace Galdelin.Domain.Responses.CRM.OrderDetailsTrackedObject;

public class OrderDetailsTrackedObjectCrmResponse : CrmBaseResponse
{
    public OrderCrmResponse Order { get; set; }
    /// <summary>
    /// Has no initializer, so it is null unless the source supplies it; check it before iterating.
    /// </summary>
    public TrackedObjectTrackingDeviceCrmResponse[] TrackedObjectTrackingDevices { get; set; }
    public string Anumber { get; set; }
    public string Multiviewername { get; set; }
    public string Configuration { get; set; }
    public string Objecttype { get; set; }
    public string Objectbrand { get; set; }
    public string Objectbrandtype { get; set; }
    public string Licenseplate { get; set; }
    public string Serialnumber { get; set; }
    public string Chassisnumber { get; set; }
    public string Color { get; set; }
    public string Fleetnumber { get; set; }
    public string Chassislocation { get; set; }
    /// <summary>
    /// A null here means the value was not supplied, which is different from 0.
    /// </summary>
    public int? Constructionyear { get; set; }
    public int? Startmileage { get; set; }
    public int? Startoperatingtime { get; set; }
    public int? Startpto { get; set; }
    public DateTime? Lastsynctocachedate { get; set; }
    public DateTime? Builtindate { get; set; }
}
