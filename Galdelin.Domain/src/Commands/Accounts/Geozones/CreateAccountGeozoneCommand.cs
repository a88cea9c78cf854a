/*
 * Carries a MediatR request, answered with a bool, to create an account geozone from GeoJSON with
 * an icon, enabled state and object assignment.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Geozones;

public class CreateAccountGeozoneCommand : BaseCommand, IRequest<bool>
{
	public CreateAccountGeozoneCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public string Name { get; set; }
	public Guid IconId { get; set; }
	public string GeoJson { get; set; }
	public bool IsEnabled { get; set; }
	/// <summary>
	/// Nullable, so "not given" is kept apart from an explicit false.
	/// </summary>
	public bool? AssignedToAllObjects { get; set; }
	/// <summary>
	/// Starts as an empty mutable list, so callers may add to it without creating one.
	/// </summary>
	public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();
	/// <summary>
	/// Each read creates a new Guid, so no two reads match.
	/// </summary>
	public override string MessageId => Guid.NewGuid().ToString();
	public override string RoutingKey => AccountId.ToString();
}
