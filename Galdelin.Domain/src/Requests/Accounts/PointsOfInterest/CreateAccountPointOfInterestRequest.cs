/*
 * Carries an optional name, address and coordinates for a new point of interest.
 */
namespace Galdelin.Domain.Requests.Accounts.PointsOfInterest;

public class CreateAccountPointOfInterestRequest : BaseRequest
{
   public string? Name { get; set; }
   public string? Address { get; set; }
   public double? Lat { get; set; }
   public double? Long { get; set; }
}
