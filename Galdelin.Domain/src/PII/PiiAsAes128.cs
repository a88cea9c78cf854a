using System.Security.Cryptography;
using System.Text;

namespace Galdelin.Domain.PII;

public class PiiAsAes128 : IPiiEncoder
{
    private readonly string _key;
    
    public PiiAsAes128(string key)
    {
        _key = key;
    }
    public string? ToSystemString(PiiString? piiString)
    {
        if (piiString is not null)
        {
            var text = piiString.ToString();
            // A new IV per call means the same text encrypts to a different string each time, so
            // stored values cannot be compared for equality.
            using var aesAlg = Aes.Create();
            //convert the key from base64
            aesAlg.Key = Convert.FromBase64String(_key);
            //generate a random IV
            aesAlg.GenerateIV();
            //create a encryptor to perform the stream transform
            using var encryptor = aesAlg.CreateEncryptor();
            //convert the string to a byte array
            var bytesTobeEncrypted = Encoding.UTF8.GetBytes(text);
            //encrypt the data
            var encryptedBytes = encryptor.TransformFinalBlock(bytesTobeEncrypted, 0, bytesTobeEncrypted.Length);
            //convert the encrypted bytes to a base64 string and write the iv in the beginning
            return Convert.ToBase64String(aesAlg.IV.Concat(encryptedBytes).ToArray());
        }
        return (string?)piiString;
    }
    
    
    public PiiString ToPiiString(string str)
    {
        // Convert the encrypted data from base64 to a byte array
        var encryptedBytes = Convert.FromBase64String(str);
        // Create an Aes object with the key and IV
        using var aesAlg = Aes.Create();
        //convert the key from base64
        aesAlg.Key = Convert.FromBase64String(_key);
        // Aes.Create defaults to a 128-bit block, so the IV length is 16 bytes, matching the
        // prefix written by ToSystemString.
        var ivlength = aesAlg.BlockSize/8;
        //extract the iv from the first 16 bytes of the encrypted data
        aesAlg.IV = encryptedBytes.Take(ivlength).ToArray();
        using var decryptor = aesAlg.CreateDecryptor();
        // Decrypt the bytes             
        var cipherBytes = encryptedBytes.Skip(ivlength).ToArray();
        // Padding is removed here; a wrong key or altered ciphertext usually fails with a
        // CryptographicException rather than returning garbage.
        var decryptedBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
        // Convert the decrypted bytes to a plain text string
        return new PiiString(Encoding.UTF8.GetString(decryptedBytes));
    }
}
