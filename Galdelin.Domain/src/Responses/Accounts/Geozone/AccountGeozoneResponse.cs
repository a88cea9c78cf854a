/*
 * Describes an account's geozone as a GeoJson string, with an enable flag and an optional icon
 * given both by id and as an object.
 */
using Galdelin.Domain.Responses.Icons;

namespace Galdelin.Domain.Responses.Accounts.Geozone;

public class AccountGeozoneResponse : BaseResponse, IHasUniqueId
{
    public string Name { get; set; }
    public long? IconId { get; set; }
    public IconResponse? Icon { get; set; }
    public string GeoJson { get; set; }
    public bool IsEnabled { get; set; }
    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// AssignedToAllObjects is nullable, so null is a third state apart from true and false.
    /// </summary>
    public int ObjectsCount { get; set; }
    public bool? AssignedToAllObjects { get; set; }
}
