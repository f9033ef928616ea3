/*
 * Encrypts and decrypts strings with the Windows data protection API, with no extra entropy, in
 * the given user or machine scope. The ciphertext travels as Base64 text. Strings become their raw
 * UTF-16 bytes, two per character, so "ab" is four bytes before encryption. Null passes through as
 * null.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Meldemex.Core.Cryptography
{
    public class AiProtectedData : IAiProtectedData
    {
        public string Protect(string value, DataProtectionScope dataProtectionScope)
        {
            return value == null ? null
                : Convert.ToBase64String(
                    ProtectedData.Protect(
                        GetBytes(value),
                        null,
                        dataProtectionScope));
        }

        public string Unprotect(string value, DataProtectionScope dataProtectionScope)
        {
            return value == null ? null
                : GetString(
                    ProtectedData.Unprotect(
                        Convert.FromBase64String(value),
                        null,
                        dataProtectionScope));
        }

        public bool TryUnprotect(string value, DataProtectionScope dataProtectionScope, out string unprotected)
        {
            unprotected = null;
            // The pattern accepts only whole four-character Base64 groups with correct padding.
            // Malformed text returns false without attempting decryption, and an empty string
            // fails because at least one group is required.
            if (value == null || !Regex.IsMatch(value, "^([A-Za-z0-9+/]{4})*([A-Za-z0-9+/]{4}|[A-Za-z0-9+/]{3}=|[A-Za-z0-9+/]{2}==)$"))
            {
                return false;
            }

            try
            {
                unprotected = Unprotect(value, dataProtectionScope);
                return true;
            }
            catch (Exception)
            {
                // Any decryption failure gives false with unprotected left null, for example data
                // protected under another user or scope.
                return false;
            }
        }

        private static byte[] GetBytes(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            // BlockCopy copies the characters' in-memory bytes unchanged, and GetString reads them
            // back with the same layout.
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        private static string GetString(byte[] bytes)
        {
            var chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
    }
}
