/*
 * Protects and unprotects strings under a DataProtectionScope; TryUnprotect returns a bool and
 * places the result in an out string.
 */
using System.Security.Cryptography;

namespace Meldemex.Core.Cryptography
{
    public interface IAiProtectedData
    {
        string Protect(string value, DataProtectionScope dataProtectionScope);
        string Unprotect(string value, DataProtectionScope dataProtectionScope);
        bool TryUnprotect(string value, DataProtectionScope dataProtectionScope, out string unprotected);
    }
}
