/*
 * Carries an integer Id with its Name, and nothing ties the two together.
 */
namespace Galdelin.Domain.Responses;

public class EnumResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
}
