/*
 * Holds one person's title, names, two phone numbers, email and a security question with its
 * answer.
 */
namespace Galdelin.Domain.Requests.ActivationPortal;

public class ContactInfo
{
    /// <summary>
    /// also known as title ex. M., dhr., Mrs.
    /// </summary>
    public string? Prefix { get; set; }

    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? PhoneNumber1 { get; set; }
    public string? PhoneNumber2 { get; set; }
    public string? Email { get; set; }
    /// <summary>
    /// Non-nullable Guid, while the question text and its answer are nullable strings that may be
    /// absent.
    /// </summary>
    public Guid SafeQuestionId { get; set; }
    public string? SafeQuestion { get; set; }
    public string? SafeQuestionAnswer { get; set; }
}
