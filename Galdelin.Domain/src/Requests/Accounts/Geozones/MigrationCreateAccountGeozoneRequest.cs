/*
 * Adds device identifiers as strings to the geozone create fields, for migration.
 */
namespace Galdelin.Domain.Requests.Accounts.Geozones;

public class MigrationCreateAccountGeozoneRequest: CreateAccountGeozoneRequest
{
   public IList<string> AssignedDevices { get; set; } = new List<string>();
}
