/*
 * A minimal CRM reference holding an optional integer id and an optional name.
 */
namespace Galdelin.Domain.Requests.CRM;

public class CreateCrmBaseRequest
{
	public int? Id { get; set; }
	public string? Name { get; set; }
}
