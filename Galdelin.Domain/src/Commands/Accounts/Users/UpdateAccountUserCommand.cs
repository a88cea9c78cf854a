/*
 * Carries a MediatR request, answered with a bool, that replaces an account user's profile, role,
 * alarm-contact settings and object links, with the user's id exposed through IHasUniqueId. Unlike
 * the create command, it has no preferred language or email-notification flag.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Users;

public class UpdateAccountUserCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
	public UpdateAccountUserCommand(string issuedBy) : base(issuedBy)
	{
	}

	public string FirstName { get; set; }
	public string LastName { get; set; }
	public string Email { get; set; }
	public string? Phone { get; set; }
	public string? HomeAddress { get; set; }
	public Guid Role { get; set; }
	public bool IsAlarmContact { get; set; }
	/// <summary>
	/// Priority starts at int.MaxValue and LinkedToAllObjects starts true, as in the create
	/// command, so a field left unset sends those values, not null.
	/// </summary>
	public int? Priority { get; set; } = int.MaxValue;
	public bool? LinkedToAllObjects { get; set; } = true;
	public IList<Guid>? LinkedObjects { get; set; }
	public IList<Guid>? LinkedObjectGroups { get; set; }
	public Guid? Key { get; set; }
	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	/// <summary>
	/// Each read creates a new Guid, not UniqueId.
	/// </summary>
	public override string MessageId => $"{Guid.NewGuid().ToString()}";
	public override string RoutingKey => AccountId.ToString();
}
