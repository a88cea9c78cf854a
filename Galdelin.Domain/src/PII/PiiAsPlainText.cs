/*
 * Converts between PiiString and plain strings unchanged, with null staying null.
 */
namespace Galdelin.Domain.PII;

public class PiiAsPlainText : IPiiEncoder
{
    public string? ToSystemString(PiiString? piiString) => piiString?.ToString();
    public PiiString ToPiiString(string str) => new PiiString(str);
}
