/*
 * Carries geozone fields for a create, from the same base type as other creates and with an
 * optional UniqueId.
 */
using static Galdelin.Domain.Requests.Accounts.Geozones.UpdateAccountGeozoneRequest;

namespace Galdelin.Domain.Requests.Accounts.Geozones;

public class CreateAccountGeozoneRequest: BaseRequest
{
   public string? Name { get; set; }
   public bool? AssignedToAllObjects { get; set; }
   /// <summary>
   /// IconId is a non-nullable Guid, so an omitted icon arrives as Guid.Empty.
   /// </summary>
   public Guid IconId { get; set; }
   public string? GeoJson { get; set; }
   public bool IsEnabled { get; set; }
   /// <summary>
   /// The list starts empty, so readers never get null from the default.
   /// </summary>
   public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();
   public Guid? UniqueId { get; set; }
}
