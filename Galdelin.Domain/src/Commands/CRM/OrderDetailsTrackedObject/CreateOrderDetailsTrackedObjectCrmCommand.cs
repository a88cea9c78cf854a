/*
 * MediatR request, answered with a bool, that describes a tracked object on a CRM order. It
 * carries the order itself, identification such as license plate, serial and chassis numbers,
 * starting counters, a contact user and a dealer-flow flag. UniqueId implements IHasUniqueId and
 * is the RoutingKey, and MessageId is a new GUID each time it is read.
 */
using Galdelin.Domain.Requests.CRM;
using Galdelin.Domain.Requests.CRM.OrderDetailsTrackedObjects;
using MediatR;

namespace Galdelin.Domain.Commands.CRM.OrderDetailsTrackedObject;

public class CreateOrderDetailsTrackedObjectCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public CreateOrderCrmRequest Order { get; set; }
    /// <summary>
    /// Kept as a string rather than a DateTime, so this class passes on whatever format the sender
    /// used without parsing it.
    /// </summary>
    public string BuiltInDate { get; set; }

    public string Anumber { get; set; }
    public string MultiviewerName { get; set; }
    public string Configuration { get; set; }
    public string ObjectType { get; set; }
    public string ObjectBrand { get; set; }
    public string ObjectBrandType { get; set; }
    public string LicensePlate { get; set; }
    public string Serialnumber { get; set; }
    public string Chassisnumber { get; set; }
    public int? Constructionyear { get; set; }
    public string Color { get; set; }
    public string Fleetnumber { get; set; }
    public string Chassislocation { get; set; }
    /// <summary>
    /// The three starting counters are nullable ints, so each one can be left out on its own.
    /// </summary>
    public int? Startmileage { get; set; }
    public int? Startpto { get; set; }
    public int? Startoperatingtime { get; set; }
    public CreateCrmBaseRequest Contactuser { get; set; }
    public bool IsDealerFlow { get; set; }

    public CreateOrderDetailsTrackedObjectCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
