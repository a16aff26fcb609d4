// Stand-in for System.Web.Helpers, which can't be had here: Crypto's password hashing in the ASP.NET "version 0" format.
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace System.Web.Helpers
{
    /// <summary>
    /// Hashes and verifies passwords. A hash is the Base64 of a version byte 0x00, a 16-byte random salt
    /// and the 32-byte PBKDF2 (HMAC-SHA1, 1000 iterations) subkey of the password with that salt.
    /// </summary>
    public static class Crypto
    {
        private const byte FormatVersion = 0x00;
        private const int SaltSize = 16;
        private const int SubkeySize = 32;
        private const int Iterations = 1000;
        private const int HashSize = 1 + SaltSize + SubkeySize;

        /// <summary>Whether the password is the one the hash was made from; false for a hash that is not in this format.</summary>
        public static bool VerifyHashedPassword(string hashedPassword, string password)
        {
            if (hashedPassword == null)
                throw new ArgumentNullException("hashedPassword");
            if (password == null)
                throw new ArgumentNullException("password");

            byte[] hash;
            try
            {
                hash = Convert.FromBase64String(hashedPassword);
            }
            catch (FormatException)
            {
                return false;
            }
            if (hash.Length != HashSize || hash[0] != FormatVersion)
                return false;

            var salt = new byte[SaltSize];
            var storedSubkey = new byte[SubkeySize];
            Buffer.BlockCopy(hash, 1, salt, 0, SaltSize);
            Buffer.BlockCopy(hash, 1 + SaltSize, storedSubkey, 0, SubkeySize);

            byte[] subkey;
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations))
                subkey = pbkdf2.GetBytes(SubkeySize);

            return FixedTimeEquals(storedSubkey, subkey);
        }

        /// <summary>Compares every byte whatever the first difference, so the time taken tells nothing about where it is.</summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private static bool FixedTimeEquals(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;

            int difference = 0;
            for (int i = 0; i < a.Length; i++)
                difference |= a[i] ^ b[i];
            return difference == 0;
        }
    }
}
