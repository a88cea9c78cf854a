using MediatR;

namespace Galdelin.Domain.Commands.Accounts.PointsOfInterest;

/// <summary>
/// Updates a point of interest located by UniqueId.
/// </summary>
public class UpdateAccountPointOfInterestCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
	public UpdateAccountPointOfInterestCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	public string Name { get; set; }
	public string? Address { get; set; }
	public double? Lat { get; set; }
	public double? Lng { get; set; }
	/// <summary>
	/// The id is UniqueId only, so every update of one point carries the same id.
	/// </summary>
	public override string MessageId => UniqueId.ToString();
	public override string RoutingKey => AccountId.ToString();
}
