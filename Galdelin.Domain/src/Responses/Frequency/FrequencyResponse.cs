/*
 * Adds nothing to EnumResponse; it exists only as a separate type name.
 */
namespace Galdelin.Domain.Responses.Frequency
{
    public class FrequencyResponse : EnumResponse
    {

    }
}
