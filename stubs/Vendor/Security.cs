// Stand-in for the maker's Security class: AES under a key made from the key text. Key and IV come
// from that text alone, so the same text and key always give the same result, and "" stays "".
using System;
using System.Security.Cryptography;
using System.Text;

namespace OfficeClip.Tools.Utility
{
    public static class Security
    {
        public static string EncryptString(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            using (Aes aes = Create(key))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string DecryptString(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            using (Aes aes = Create(key))
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string key)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] iv = new byte[16];
            Array.Copy(hash, iv, iv.Length);
            Aes aes = Aes.Create();
            aes.Key = hash;
            aes.IV = iv;
            return aes;
        }
    }
}
