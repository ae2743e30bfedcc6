/*
 * Encrypts and decrypts byte arrays with one AES key derived once in the constructor from fixed
 * inputs, so instances built this way share the same key. Encrypt writes a fresh IV followed by
 * the ciphertext into one buffer; Decrypt reads the IV back from the first 16 bytes and decrypts
 * the rest.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Albenor.Commons
{
    /// <summary>
    /// AES-256-CBC with PKCS7 padding; the key comes from a passphrase (PBKDF2), and each
    /// ciphertext starts with its own random 16-byte IV.
    /// </summary>
    public class AesEncryptor
    {
        private const string DEFAULT_PASSPHRASE = "Albenor.Commons.FileConfiguration";
        private static readonly byte[] SALT = Encoding.UTF8.GetBytes("Albenor.Commons.AesEncryptor");

        private readonly byte[] key;

        public AesEncryptor()
        {
            // GetBytes(32) yields a 256-bit key, which makes Aes use AES-256.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(DEFAULT_PASSPHRASE, SALT, 1000))
            {
                key = derive.GetBytes(32);
            }
        }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream writes the final padded block into output, so
                    // ToArray must come after this block; 20 input bytes give 16 IV plus 32 cipher
                    // bytes.
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(data, 0, data.Length);
                    }
                    return output.ToArray();
                }
            }
        }

        public byte[] Decrypt(byte[] data)
        {
            // A wrong key or damaged padding fails later, in TransformFinalBlock, with a
            // CryptographicException.
            if (data.Length < 16)
                throw new CryptographicException("The data is too short.");
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }
    }
}
