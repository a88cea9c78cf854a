/*
 * Carries a MediatR request, answered with a bool, that changes the currency and price of a device
 * type already on an account.
 */
using Galdelin.Domain.Enums;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.DeviceTypes;

public class UpdateAccountDeviceTypeCommand : BaseCommand, IRequest<bool>
{

    public UpdateAccountDeviceTypeCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid AccountId { get; set; }
    public Guid DeviceTypeId { get; set; }

    public ECurrency? Currency { get; set; }
    public double? Price { get; set; }

    /// <summary>
    /// Each read creates a new Guid, so the id changes on every access, unlike the assign command's
    /// stable "account_type" id.
    /// </summary>
    public override string MessageId => $"{Guid.NewGuid().ToString()}";
    public override string RoutingKey => AccountId.ToString();
}
