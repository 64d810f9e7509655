using System;
using System.Security.Cryptography;
using System.Text;

namespace _5NetUtil
{
    /// <summary>
    /// Reverses the encryption of the connection strings kept in the settings: AES-256-CBC with the
    /// key below, PKCS7 padding, the 16-byte IV in front of the cipher text, all in base64
    /// </summary>
    public class Encryption
    {
        private const string KeyHex = "5f3a9c2e81d74b06a1e8c93d27f0b45e6c18d2a97e03f5b48c2d1e6a9b07f3c4";

        public string Decrypt(string p_cipherText)
        {
            byte[] l_data = Convert.FromBase64String(p_cipherText);
            using (Aes l_aes = Aes.Create())
            {
                l_aes.Key = FromHex(KeyHex);
                byte[] l_iv = new byte[16];
                Array.Copy(l_data, l_iv, 16);
                l_aes.IV = l_iv;
                using (ICryptoTransform l_decryptor = l_aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(l_decryptor.TransformFinalBlock(l_data, 16, l_data.Length - 16));
            }
        }

        private static byte[] FromHex(string p_hex)
        {
            byte[] l_bytes = new byte[p_hex.Length / 2];
            for (int i = 0; i < l_bytes.Length; i++)
                l_bytes[i] = Convert.ToByte(p_hex.Substring(i * 2, 2), 16);
            return l_bytes;
        }
    }
}
