using System;
using System.IO;
using System.Security.Cryptography;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Authenticated encryption for the locally stored licence settings: AES-256-CBC, then an
    /// HMAC-SHA256 tag over everything before it. The layout is
    /// [non-secret payload][crypt salt][auth salt][IV][cipher text][tag], and both keys are
    /// derived from the password with PBKDF2. Decryption returns null when the tag does not match.
    /// </summary>
    internal static class AESThenHMAC
    {
        private const int BlockBitSize = 128;
        private const int KeyBitSize = 256;
        private const int SaltBitSize = 64;
        private const int Iterations = 10000;

        public static byte[] SimpleEncryptWithPassword(byte[] secretMessage, string password, byte[] nonSecretPayload = null)
        {
            nonSecretPayload = nonSecretPayload ?? new byte[0];
            var payload = new byte[SaltBitSize / 8 * 2 + nonSecretPayload.Length];
            Array.Copy(nonSecretPayload, payload, nonSecretPayload.Length);

            byte[] cryptKey;
            byte[] authKey;
            using (var generator = new Rfc2898DeriveBytes(password, SaltBitSize / 8, Iterations))
            {
                cryptKey = generator.GetBytes(KeyBitSize / 8);
                Array.Copy(generator.Salt, 0, payload, nonSecretPayload.Length, generator.Salt.Length);
            }

            using (var generator = new Rfc2898DeriveBytes(password, SaltBitSize / 8, Iterations))
            {
                authKey = generator.GetBytes(KeyBitSize / 8);
                Array.Copy(generator.Salt, 0, payload, nonSecretPayload.Length + SaltBitSize / 8, generator.Salt.Length);
            }

            return SimpleEncrypt(secretMessage, cryptKey, authKey, payload);
        }

        public static byte[] SimpleDecryptWithPassword(byte[] encryptedMessage, string password, int nonSecretPayloadLength = 0)
        {
            var cryptSalt = new byte[SaltBitSize / 8];
            var authSalt = new byte[SaltBitSize / 8];
            Array.Copy(encryptedMessage, nonSecretPayloadLength, cryptSalt, 0, cryptSalt.Length);
            Array.Copy(encryptedMessage, nonSecretPayloadLength + cryptSalt.Length, authSalt, 0, authSalt.Length);

            byte[] cryptKey;
            byte[] authKey;
            using (var generator = new Rfc2898DeriveBytes(password, cryptSalt, Iterations))
            {
                cryptKey = generator.GetBytes(KeyBitSize / 8);
            }

            using (var generator = new Rfc2898DeriveBytes(password, authSalt, Iterations))
            {
                authKey = generator.GetBytes(KeyBitSize / 8);
            }

            return SimpleDecrypt(encryptedMessage, cryptKey, authKey, cryptSalt.Length + authSalt.Length + nonSecretPayloadLength);
        }

        private static byte[] SimpleEncrypt(byte[] secretMessage, byte[] cryptKey, byte[] authKey, byte[] nonSecretPayload)
        {
            byte[] cipherText;
            byte[] iv;
            using (var aes = CreateAes())
            {
                aes.GenerateIV();
                iv = aes.IV;
                using (var encrypter = aes.CreateEncryptor(cryptKey, iv))
                using (var cipherStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(cipherStream, encrypter, CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(secretMessage, 0, secretMessage.Length);
                    }

                    cipherText = cipherStream.ToArray();
                }
            }

            using (var hmac = new HMACSHA256(authKey))
            using (var encryptedStream = new MemoryStream())
            {
                encryptedStream.Write(nonSecretPayload, 0, nonSecretPayload.Length);
                encryptedStream.Write(iv, 0, iv.Length);
                encryptedStream.Write(cipherText, 0, cipherText.Length);
                var tag = hmac.ComputeHash(encryptedStream.ToArray());
                encryptedStream.Write(tag, 0, tag.Length);
                return encryptedStream.ToArray();
            }
        }

        private static byte[] SimpleDecrypt(byte[] encryptedMessage, byte[] cryptKey, byte[] authKey, int nonSecretPayloadLength)
        {
            using (var hmac = new HMACSHA256(authKey))
            {
                var sentTag = new byte[hmac.HashSize / 8];
                var ivLength = BlockBitSize / 8;
                if (encryptedMessage.Length < sentTag.Length + nonSecretPayloadLength + ivLength)
                {
                    return null;
                }

                var calcTag = hmac.ComputeHash(encryptedMessage, 0, encryptedMessage.Length - sentTag.Length);
                Array.Copy(encryptedMessage, encryptedMessage.Length - sentTag.Length, sentTag, 0, sentTag.Length);

                // Every byte is compared, so the time taken does not reveal where a mismatch is.
                var compare = 0;
                for (var i = 0; i < sentTag.Length; i++)
                {
                    compare |= sentTag[i] ^ calcTag[i];
                }

                if (compare != 0)
                {
                    return null;
                }

                using (var aes = CreateAes())
                {
                    var iv = new byte[ivLength];
                    Array.Copy(encryptedMessage, nonSecretPayloadLength, iv, 0, iv.Length);
                    using (var decrypter = aes.CreateDecryptor(cryptKey, iv))
                    using (var plainTextStream = new MemoryStream())
                    {
                        using (var decrypterStream = new CryptoStream(plainTextStream, decrypter, CryptoStreamMode.Write))
                        {
                            var offset = nonSecretPayloadLength + iv.Length;
                            decrypterStream.Write(encryptedMessage, offset, encryptedMessage.Length - offset - sentTag.Length);
                        }

                        return plainTextStream.ToArray();
                    }
                }
            }
        }

        private static Aes CreateAes()
        {
            var aes = new AesManaged();
            aes.KeySize = KeyBitSize;
            aes.BlockSize = BlockBitSize;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }
    }
}
