/*
 * Carries a MediatR request, answered with a bool, to attach a service to an account together with
 * its subscription details.
 */
using Galdelin.Domain.Commands;
using Galdelin.Domain.Requests.Accounts.Services;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Services;

public class AssignServiceToAccountCommand : BaseCommand, IRequest<bool>
{
	public AssignServiceToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid ServiceId { get; set; }
	/// <summary>
	/// Starts as an empty mutable list, so an assignment with no subscriptions still has a non-null
	/// list.
	/// </summary>
	public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();
	/// <summary>
	/// One account and service pair always yields the same id.
	/// </summary>
	public override string MessageId => $"{AccountId}_{ServiceId}";
	public override string RoutingKey => AccountId.ToString();
}
