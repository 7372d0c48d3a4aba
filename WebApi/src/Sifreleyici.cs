using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace WebApi
{
    /// <summary>
    /// Output is Base64 of [32-byte salt][32-byte IV][ciphertext]. Decrypt relies on exactly this
    /// order and these lengths.
    /// </summary>
    public static class Sifreleyici
    {
        // Rijndael with 256-bit block, include Salt + IV, use RFC 2898 derive key, use PKCS7

        // Key size and block size in bits; the Salt and IV are (keysize / 8) = 32 bytes long.
        private const int Keysize = 256;

        // This constant determines the number of iterations for the password bytes generation function.
        private const int DerivationIterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            // 256-bit salt and iv (256 bits = 8 bits per byte * 32 bytes)
            var salt = Generate256BitsOfRandomEntropy();
            // A new salt and IV on each call means the same input encrypts to a different string
            // each time.
            var iv = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var password = new Rfc2898DeriveBytes(passPhrase, salt, DerivationIterations);
            // 256 / 8 = 32-byte key.
            var keyBytes = password.GetBytes(Keysize / 8);
            password.Dispose();
            var symmetricKey = new RijndaelManaged
            {
                BlockSize = Keysize,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };
            var encryptor = symmetricKey.CreateEncryptor(keyBytes, iv);
            symmetricKey.Dispose();
            var memoryStream = new MemoryStream();
            var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Writes the final PKCS7-padded block. The ciphertext is a multiple of 32 bytes: 10
            // plaintext bytes give 32, and 32 give 64 because a full padding block is added.
            cryptoStream.FlushFinalBlock();
            // The total is 64 + ciphertext bytes, e.g. 96 for a 10-byte input, before Base64.
            var cipherTextBytesWithSaltAndIv = salt.Concat(iv).ToArray().Concat(memoryStream.ToArray()).ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            return Convert.ToBase64String(cipherTextBytesWithSaltAndIv);
        }

        /// <summary>
        /// Invalid Base64 throws FormatException. A wrong passphrase usually fails on padding with
        /// a CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            // Get the complete stream of bytes that represent:
            // [32 bytes of Salt] + [32 bytes of IV] + [n bytes of CipherText]
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            // Get the saltbytes by extracting the first 32 bytes from the supplied cipherText bytes.
            var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
            // Get the IV bytes by extracting the next 32 bytes from the supplied cipherText bytes.
            var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
            // Get the actual cipher text bytes by removing the first 64 bytes from the cipherText string.
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip((Keysize / 8) * 2).Take(cipherTextBytesWithSaltAndIv.Length - ((Keysize / 8) * 2)).ToArray();
            // Iteration count, key length and block size must match Encrypt. Changing any of them
            // makes stored values undecryptable.
            var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations);
            var keyBytes = password.GetBytes(Keysize / 8);
            password.Dispose();
            var symmetricKey = new RijndaelManaged
            {
                BlockSize = Keysize,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };
            var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes);
            symmetricKey.Dispose();
            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // Padding only adds bytes, so the ciphertext length is enough room for the plaintext.
            var plainTextBytes = new byte[cipherTextBytes.Length];
            // The returned count excludes padding, so only that many bytes are decoded.
            var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }

        private static byte[] Generate256BitsOfRandomEntropy()
        {
            var randomBytes = new byte[32]; // 32 Bytes will give us 256 bits.
            var rngCsp = new RNGCryptoServiceProvider();
            // Fill the array with cryptographically secure random bytes.
            rngCsp.GetBytes(randomBytes);
            rngCsp.Dispose();
            return randomBytes;
        }
    }
}
