/*
 * Names a point of interest owned by an account, with an address and optional Lat and Long
 * coordinates.
 */
namespace Galdelin.Domain.Responses.Accounts.PointsOfInterest;

public class PointsOfInterestResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public double? Lat { get; set; }
    public double? Long { get; set; }
}
