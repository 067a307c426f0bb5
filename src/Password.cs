using System;
using System.Security.Cryptography;

namespace MvcApplication2.Models
{
    // Passwords are stored as "salt:hash", a salted PBKDF2-SHA256 hash in Base64; blank ones as given.
    static class Password
    {
        public static string Hash(string p, string salt = null)
        {
            if (string.IsNullOrWhiteSpace(p)) return p;
            byte[] s = salt == null ? RandomNumberGenerator.GetBytes(16) : Convert.FromBase64String(salt);
            return Convert.ToBase64String(s) + ":" + Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(p, s, 100000, HashAlgorithmName.SHA256, 32));
        }

        public static bool Matches(string p, string stored)
        {
            return Hash(p, stored?.Split(':')[0]) == stored;
        }
    }
}
