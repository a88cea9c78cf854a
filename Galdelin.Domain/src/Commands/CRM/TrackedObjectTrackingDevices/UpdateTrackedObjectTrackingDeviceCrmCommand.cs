/*
 * MediatR request, answered with a bool, with the updatable fields of a tracked-object
 * tracking-device link, all of them nullable. Property names use different casing from
 * CreateTrackedObjectTrackingDeviceCrmCommand, for example Datestart against DateStart. Code that
 * maps between the two has to match each class's names on its own.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.TrackedObjectTrackingDevices;

public class UpdateTrackedObjectTrackingDeviceCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public DateTime? Datestart { get; set; }
    public DateTime? Dateend { get; set; }
    public string? Location30plus { get; set; }
    public string? Location15plus { get; set; }
    public string? Location30min { get; set; }
    public string? Engineername { get; set; }
    public string? Engineercompany { get; set; }
    public string? Rrscertificatenumber { get; set; }
    public string? Smccertificatenumber { get; set; }
    public string? Lojackcertificatenumber { get; set; }
    public string? T4certificatenumber { get; set; }
    public string? Tv01certificatenumber { get; set; }
    public string? Locationidreader { get; set; }
    public string? Locationidkey { get; set; }

    public UpdateTrackedObjectTrackingDeviceCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// Unlike most CRM commands here, MessageId equals UniqueId, so every update for the same link
    /// gets the same MessageId.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
