/*
 * Decrypts bytes with AES-CBC and PKCS7 padding, using the UTF-8 bytes of the key and IV text; the
 * key's byte length, 16, 24 or 32, picks the AES size, and the IV must come to 16 bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace DataLink
{
    public static class AESHelper
    {
        /// <summary>AES-CBC with PKCS7 padding; key and IV are given as UTF-8 text.</summary>
        public static byte[] AESDecryptBytes(byte[] data, string key, string iv)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (var decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
