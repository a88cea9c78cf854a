/*
 * MediatR request, answered with a bool, that carries the tracking-device fields of
 * CreateTrackingDeviceCrmCommand for an update. It is routed by UniqueId, and MessageId is a fresh
 * GUID per read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.TrackingDevices;

public class UpdateTrackingDeviceCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Product { get; set; }
    public string? HardwareName { get; set; }
    public string UnitCode { get; set; }
    public long? IMEI { get; set; }
    public string? ScmCode { get; set; }
    public string? ActivationCode { get; set; }
    public string? Temarks { get; set; }
    /// <summary>
    /// Reads and writes Temarks, so both names hold one value: setting Remarks to "x" makes Temarks
    /// "x" as well.
    /// </summary>
    public string? Remarks { get => Temarks; set => Temarks = value; }
    public string? SecurityCode { get; set; }
    public int? SimcardId { get; set; }
    public int? InStockForCustomerId { get; set; }

    public UpdateTrackingDeviceCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
