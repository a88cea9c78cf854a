/*
 * Carries a MediatR request, answered with a bool, that replaces a geozone's fields, and exposes
 * the geozone id through IHasUniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Geozones;

public class UpdateAccountGeozoneCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
	public UpdateAccountGeozoneCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	public string Name { get; set; }
	public Guid IconId { get; set; }
	public string GeoJson { get; set; }
	public bool IsEnabled { get; set; }
	public bool? AssignedToAllObjects { get; set; }
	/// <summary>
	/// Starts empty and mutable, like the create command's list.
	/// </summary>
	public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();

	/// <summary>
	/// Each read creates a new Guid, so the id is not tied to UniqueId and differs on every access.
	/// </summary>
	public override string MessageId => Guid.NewGuid().ToString();
	public override string RoutingKey => AccountId.ToString();
}
