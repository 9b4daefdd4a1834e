/*
 * Encrypts text with AES-CBC and returns Base64, and reverses it. Each call derives a fresh
 * 32-byte key from the environment setting, or from the fallback when the setting is unset or
 * empty, so data decrypts only under the setting it was written with. Empty or null text becomes
 * the empty string in both directions.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace time.track.logic
{
    /// <summary>
    /// Encrypts the sensitive employee fields (AES-256, random IV stored before the cipher text, Base64).
    /// The key is the SHA-256 of the ACCESS_TRACK_CRYPTOR_KEY environment variable, or of a fixed default.
    /// </summary>
    public static class CryptorEngine
    {
        private const string KeySetting = "ACCESS_TRACK_CRYPTOR_KEY";
        private const string DefaultKey = "access.track";

        private static byte[] Key()
        {
            string secret = Environment.GetEnvironmentVariable(KeySetting);
            return SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(secret) ? DefaultKey : secret));
        }

        public static string Encrypt(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key();
                aes.GenerateIV();
                // For example, "hello" is 5 UTF-8 bytes, padded to one 16-byte block; prefixed
                // with the 16-byte IV that makes 32 bytes, or 44 Base64 characters.
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            byte[] data = Convert.FromBase64String(value);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key();
                // A 128-bit block size gives 16, the IV length that Encrypt wrote first.
                int ivLength = aes.BlockSize / 8;
                // Decoded input shorter than 16 bytes makes AsSpan throw, and text that is not
                // Base64 has already thrown in FromBase64String.
                byte[] plain = aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
