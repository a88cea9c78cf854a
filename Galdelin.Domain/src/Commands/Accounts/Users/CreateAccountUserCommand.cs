/*
 * Carries a MediatR request, answered with a bool, to create a user on an account with a role,
 * contact details, alarm-contact settings and the objects or object groups the user is linked to.
 * Several fields have defaults, so an unset command means a non-alarm contact with lowest-rank
 * priority, an email notification, and links to all objects.
 */
using Galdelin.Domain.Commands;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Users;

public class CreateAccountUserCommand : BaseCommand, IRequest<bool>
{
	public CreateAccountUserCommand(string issuedBy) : base(issuedBy)
	{
	}

	public string FirstName { get; set; }
	public string LastName { get; set; }
	public string Email { get; set; }
	public string? Phone { get; set; }
	public string? PreferredLanguage { get; set; }
	public Guid? Key { get; set; }
	public string? HomeAddress { get; set; }
	public Guid Role { get; set; }
	/// <summary>
	/// Explicitly false, which is the same as the bool default.
	/// </summary>
	public bool IsAlarmContact { get; set; } = false;
	/// <summary>
	/// Nullable, yet it starts at int.MaxValue instead of null.
	/// </summary>
	public int? Priority { get; set; } = int.MaxValue;
	public bool SendEmailNotification { get; set; } = true;
	/// <summary>
	/// Starts true, and both linked lists start null, so a new user is linked to all objects unless
	/// this is changed.
	/// </summary>
	public bool? LinkedToAllObjects { get; set; } = true;
	public Guid AccountId { get; set; }
	public IList<Guid>? LinkedObjects { get; set; }
	public IList<Guid>? LinkedObjectGroups { get; set; }
	/// <summary>
	/// Keyed by account and email, so one email in one account gives the same id, for example
	/// "A_x@y". A null Email adds nothing after the underscore.
	/// </summary>
	public override string MessageId => $"{AccountId}_{Email}";
	public override string RoutingKey => AccountId.ToString();
}
