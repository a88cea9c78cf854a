/*
 * Carries point-of-interest fields for an update, picking the point by UniqueId.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.PointsOfInterest;

public class UpdateAccountPointOfInterestRequest : BaseUpdateRequest, IHasUniqueId
{
   public Guid UniqueId { get; set; }
   public string? Name { get; set; }
   public string? Address { get; set; }
   /// <summary>
   /// Lat and Long are nullable, so either can be left unset on its own.
   /// </summary>
   public double? Lat { get; set; }
   public double? Long { get; set; }
}
