/*
 * MediatR request, answered with a bool, that registers a tracking device in CRM by product and
 * unit code. It can also carry an IMEI, optional codes, a SIM card and a stock customer. IMEI is
 * held as a nullable long rather than a string. Routed by UniqueId, with a new GUID MessageId per
 * read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.TrackingDevices;

public class CreateTrackingDeviceCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Product { get; set; }
    public string? HardwareName { get; set; }
    public string UnitCode { get; set; }
    public long? IMEI { get; set; }
    public string? ScmCode { get; set; }
    public string? ActivationCode { get; set; }
    public string Remarks { get; set; }
    public string? SecurityCode { get; set; }
    public int? SimcardId { get; set; }
    public int? InStockForCustomerId { get; set; }

    public CreateTrackingDeviceCrmCommand(string issuedBy) : base(issuedBy) 
    {   
    }

    public override string MessageId => Guid.NewGuid().ToString();

    public override string RoutingKey => UniqueId.ToString();
}
