/*
 * Encrypts text with AES in CBC mode under a SHA-256 hash of a passphrase, and returns Base64 of
 * the random IV followed by the ciphertext.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public static class Encryption
    {
        const string DefaultKey = "Rb0t-Cr3dent1als-K3y";

        public static string SimpleEncrypt(string text, string key)
        {
            using (var aes = Aes.Create())
            {
                // A null key falls back to the built-in default passphrase.
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? DefaultKey));
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
                return Convert.ToBase64String([.. aes.IV, .. cipher]);
            }
        }
    }
}
