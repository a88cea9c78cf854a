/*
 * Carries a MediatR request, answered with a bool, that replaces the subscriptions of a service
 * already on an account.
 */
using Galdelin.Domain.Requests.Accounts.Services;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Services;

public class UpdateAccountServiceCommand : BaseCommand, IRequest<bool>
{
	public UpdateAccountServiceCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid ServiceId { get; set; }
	/// <summary>
	/// The default is an empty mutable list, so a command sent without subscriptions carries an
	/// empty list, not null.
	/// </summary>
	public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();
	/// <summary>
	/// Each read creates a new Guid, unlike the assign command's "account_service" id.
	/// </summary>
	public override string MessageId => $"{Guid.NewGuid().ToString()}";
	public override string RoutingKey => AccountId.ToString();
}
