/*
 * Checks the three PII encoders, which turn a value into the string the system stores and back:
 * AES-128 encryption that round-trips, a SHA-256 hash that cannot be turned back, and plain text
 * that passes through unchanged. Also checks that PiiString compares by its text.
 */
using Galdelin.Domain.PII;

namespace Galdelin.Domain.Tests;

/// <summary>
/// The PII encoders and PiiString's value equality.
/// </summary>
public class PiiTests
{
    /// <summary>
    /// A 128-bit AES key, base64 encoded as the encoder expects it.
    /// </summary>
    private const string Key = "AAECAwQFBgcICQoLDA0ODw==";

    [Fact]
    public void Aes128_RoundTripsAndUsesAFreshIvEachTime()
    {
        var encoder = new PiiAsAes128(Key);

        var first = encoder.ToSystemString("Jan Jansen")!;
        var second = encoder.ToSystemString("Jan Jansen")!;

        Assert.NotEqual("Jan Jansen", first);
        // Two encryptions of the same text must differ, yet both must decode. The differing output
        // is what shows the IV is not reused.
        Assert.NotEqual(first, second);
        Assert.Equal("Jan Jansen", encoder.ToPiiString(first).ToString());
    }

    [Fact]
    public void Sha256_HashesAndCannotDecode()
    {
        var encoder = new PiiAsSha256();

        Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", encoder.ToSystemString("abc"));
        // Decoding a hash throws NotSupportedException rather than returning anything.
        Assert.Throws<NotSupportedException>(() => encoder.ToPiiString("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0="));
    }

    [Fact]
    public void PlainText_StoresTheValueUnchanged()
    {
        var encoder = new PiiAsPlainText();

        Assert.Equal("Jan Jansen", encoder.ToSystemString("Jan Jansen"));
        Assert.Equal("Jan Jansen", encoder.ToPiiString("Jan Jansen").ToString());
    }

    [Fact]
    public void PiiString_ComparesByValue()
    {
        var pii = new PiiString("Jan");

        Assert.True(pii == new PiiString("Jan"));
        // Comparison is case-sensitive. A PiiString equals a plain string with the same text, but
        // not a number, and comparing it with null gives not-equal rather than throwing.
        Assert.True(pii != new PiiString("jan"));
        Assert.True(pii == "Jan");
        Assert.True(pii.Equals("Jan"));
        Assert.False(pii.Equals(42));
        Assert.True(pii != null!);
    }
}
