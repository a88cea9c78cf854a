/*
 * Carries geozone fields for an update, picking the geozone by UniqueId through IHasUniqueId.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.Geozones;

public class UpdateAccountGeozoneRequest : BaseUpdateRequest, IHasUniqueId
{
   public Guid UniqueId { get; set; }
   public string? Name { get; set; }
   /// <summary>
   /// This flag is nullable, while IsEnabled below always has a value and defaults to false.
   /// </summary>
   public bool? AssignedToAllObjects { get; set; }
   public Guid IconId { get; set; }
   public string? GeoJson { get; set; }
   public bool IsEnabled { get; set; }
   /// <summary>
   /// The list starts empty, so readers never get null from the default.
   /// </summary>
   public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();
}
