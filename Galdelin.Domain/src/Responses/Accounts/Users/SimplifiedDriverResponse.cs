/*
 * Identifies a driver by name, email and an optional key Guid.
 */
namespace Galdelin.Domain.Responses.Accounts.Users;

public class SimplifiedDriverResponse : SimplifiedResponse
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public Guid? Key { get; set; }
}
