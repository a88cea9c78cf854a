using System.Security.Cryptography;
using Galdelin.NewProofing.Sylevex.Interface;

namespace Galdelin.NewProofing.Sylevex.Service;

/// <summary>
/// AES-CCM with a 4-byte MAC, the size of a beacon's message integrity code. Encrypt returns the
/// ciphertext with the MAC appended (its last 4 bytes); Decrypt takes the ciphertext and the MAC
/// apart. The IV is the CCM nonce, 7 to 13 bytes.
/// </summary>
public class CryptoService : ICryptoService
{
    private const int MacLength = 4;
    private const int GeneratedIvLength = 13;

    /// <summary>
    /// Uses ivData as the IV; an empty ivData gets a random 13-byte IV. Either way the IV used is
    /// returned.
    /// </summary>
    public (byte[] iv, byte[] encrypted) Encrypt(ReadOnlySpan<byte> key, ReadOnlySpan<byte> ivData, ReadOnlySpan<byte> plainText)
    {
        var iv = ivData.IsEmpty ? RandomNumberGenerator.GetBytes(GeneratedIvLength) : ivData.ToArray();
        var encrypted = new byte[plainText.Length + MacLength];

        using var aes = new AesCcm(key);
        aes.Encrypt(iv, plainText, encrypted.AsSpan(0, plainText.Length), encrypted.AsSpan(plainText.Length));

        return (iv, encrypted);
    }

    /// <summary>
    /// Throws AuthenticationTagMismatchException when mac does not match key, iv and data.
    /// </summary>
    public ReadOnlySpan<byte> Decrypt(ReadOnlySpan<byte> key, ReadOnlySpan<byte> iv, ReadOnlySpan<byte> mac, ReadOnlySpan<byte> data)
    {
        var plainText = new byte[data.Length];

        using var aes = new AesCcm(key);
        aes.Decrypt(iv, data, mac, plainText);

        return plainText;
    }
}
