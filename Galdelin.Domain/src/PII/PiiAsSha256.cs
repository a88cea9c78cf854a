/*
 * Hashes a PiiString's UTF-8 text with SHA-256 and returns it as Base64; a hash can't be reversed,
 * so decoding always throws.
 */
using System.Security.Cryptography;
using System.Text;

namespace Galdelin.Domain.PII;

public class PiiAsSha256 : IPiiEncoder
{
    public string? ToSystemString(PiiString? piiString)
    {
        if (piiString is not null)
        {
            return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(piiString.ToString())));
        }
        // Reached only when piiString is null.
        return (string?)piiString;
    }

    public PiiString ToPiiString(string str)
    {
        throw new NotSupportedException();
    }
    
}
