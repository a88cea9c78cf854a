/*
 * MediatR request, answered with a bool, that links a tracking device to an order's tracked object
 * in CRM. It carries the installation period, location notes, engineer details and several
 * certificate numbers. The tracked object is given as a CreateCrmBaseRequest, and the device only
 * through the nested CreateTrackingDeviceCrm. Routed by UniqueId, with a new GUID MessageId on
 * each read.
 */
using Galdelin.Domain.Requests.CRM;
using MediatR;

namespace Galdelin.Domain.Commands.CRM.TrackedObjectTrackingDevices;

public class CreateTrackedObjectTrackingDeviceCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public CreateCrmBaseRequest OrderDetailsTrackedObject { get; set; }
    public CreateTrackingDeviceCrm TrackingDevice { get; set; }
    /// <summary>
    /// DateStart and DateEnd are both nullable, so either end of the period can be left unset.
    /// </summary>
    public DateTime? DateStart { get; set; }
    public DateTime? DateEnd { get; set; }
    public string Location30Plus { get; set; }
    public string Location15Plus { get; set; }
    public string Location30Min { get; set; }
    public string EngineerName { get; set; }
    public string EngineerCompany { get; set; }
    public string RrsCertificateNumber { get; set; }
    public string SmcCertificateNumber { get; set; }
    public string LojackCertificateNumber { get; set; }
    public string T4CertificateNumber { get; set; }
    public string Tv01CertificateNumber { get; set; }
    public string LocationIdReader { get; set; }
    public string LocationIdKey { get; set; }

    public CreateTrackedObjectTrackingDeviceCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();

    public class CreateOrderDetailsTrackedObject
    {
        public int Id { get; set; }
    }
    /// <summary>
    /// Carries only UnitCode, so the device is identified by that code alone in this command.
    /// </summary>
    public class CreateTrackingDeviceCrm
    {
        public string UnitCode { get; set; }
    }
}
