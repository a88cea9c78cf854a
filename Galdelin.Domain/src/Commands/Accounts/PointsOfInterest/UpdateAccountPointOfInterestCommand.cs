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
	/// The id combines UniqueId with the updated values, so different updates of one point carry different ids.
	/// </summary>
	public override string MessageId => FormattableString.Invariant($"{UniqueId}:{Name}:{Address}:{Lat}:{Lng}");
	public override string RoutingKey => AccountId.ToString();
}
