using MediatR;

namespace Galdelin.Domain.Commands.Accounts.PointsOfInterest;

/// <summary>
/// Creates a named point of interest on an account.
/// </summary>
public class CreateAccountPointOfInterestCommand : BaseCommand, IRequest<bool>
{
	public CreateAccountPointOfInterestCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public string Name { get; set; }
	public string? Address { get; set; }
	/// <summary>
	/// Lat and Lng are optional, so a point may carry only an address.
	/// </summary>
	public double? Lat { get; set; }
	public double? Lng { get; set; }
	/// <summary>
	/// The id combines the account and the name, so same-named points in different accounts have distinct ids.
	/// </summary>
	public override string MessageId => $"{AccountId}:{Name}";
	public override string RoutingKey => AccountId.ToString();
}
