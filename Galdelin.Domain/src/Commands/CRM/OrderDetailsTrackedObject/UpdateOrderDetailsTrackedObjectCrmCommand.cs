/*
 * MediatR request, answered with a bool, that mirrors the tracked-object fields of
 * CreateOrderDetailsTrackedObjectCrmCommand except IsDealerFlow, and adds PreviousObjectId and
 * IsMoveDevice. A field added to one of the two classes is not carried by the other unless it is
 * added there too. Routed by UniqueId, with a fresh GUID MessageId per read.
 */
using Galdelin.Domain.Requests.CRM;
using Galdelin.Domain.Requests.CRM.OrderDetailsTrackedObjects;
using MediatR;

namespace Galdelin.Domain.Commands.CRM.OrderDetailsTrackedObject;

public class UpdateOrderDetailsTrackedObjectCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public CreateOrderCrmRequest Order { get; set; }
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
    public int? Startmileage { get; set; }
    public int? Startpto { get; set; }
    public int? Startoperatingtime { get; set; }
    public CreateCrmBaseRequest Contactuser { get; set; }
    /// <summary>
    /// PreviousObjectId and IsMoveDevice are both nullable and unset by default, and this class
    /// ties no rule between them.
    /// </summary>
    public Guid? PreviousObjectId { get; set; }
    public bool? IsMoveDevice { get; set; }

    public UpdateOrderDetailsTrackedObjectCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
