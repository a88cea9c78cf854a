/*
 * Carries a MediatR request, answered with a bool, to attach one device to an account.
 */
using MediatR;
using System;

namespace Galdelin.Domain.Commands.Accounts.Devices;

public class AssignDeviceToAccountCommand : BaseCommand, IRequest<bool>
{
    public AssignDeviceToAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid AccountId { get; set; }
    public Guid DeviceId { get; set; }

    /// <summary>
    /// Built from the account and device, so assigning one device to one account again gives the
    /// same id.
    /// </summary>
    public override string MessageId => $"{AccountId}_{DeviceId}";
    public override string RoutingKey => AccountId.ToString();
}
