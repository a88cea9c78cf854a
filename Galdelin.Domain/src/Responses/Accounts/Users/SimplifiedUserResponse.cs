/*
 * Identifies a user by first name, last name and email only.
 */
namespace Galdelin.Domain.Responses.Accounts.Users;

public class SimplifiedUserResponse : SimplifiedResponse
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
}
