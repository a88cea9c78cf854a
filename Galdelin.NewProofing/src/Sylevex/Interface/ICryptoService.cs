/*
 * Encrypt returns an IV together with the ciphertext. Decrypt takes key, IV, MAC and data as
 * separate spans.
 */
namespace Galdelin.NewProofing.Sylevex.Interface;

public interface ICryptoService
{
    
    (byte[] iv, byte[] encrypted) Encrypt(ReadOnlySpan<byte> key, ReadOnlySpan<byte> ivData, ReadOnlySpan<byte> plainText);

    ReadOnlySpan<byte> Decrypt(ReadOnlySpan<byte> key, ReadOnlySpan<byte> iv, ReadOnlySpan<byte> mac, ReadOnlySpan<byte> data);

}
