/*
 * Adds device identifiers as strings to the geozone update fields, for migration.
 */
namespace Galdelin.Domain.Requests.Accounts.Geozones;

public class MigrationUpdateAccountGeozoneRequest : UpdateAccountGeozoneRequest
{
   public IList<string> AssignedDevices { get; set; } = new List<string>();
}
