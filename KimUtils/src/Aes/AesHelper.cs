/*
 * Encrypts and decrypts byte arrays with a symmetric algorithm, using the key and IV held in
 * AesKey. The non-generic overloads use AesManaged. Each call creates a new algorithm instance, so
 * AesKey is the only state kept between calls. It must hold a key and IV, either from GenerateKey
 * or from assignment, before either operation runs.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace KimUtils.Aes
{
    public class AesHelper
    {
        public byte[] Encrypt(byte[] value)
        {
            return Encrypt<AesManaged>(value);
        }

        public byte[] Decrypt(byte[] value)
        {
            return Decrypt<AesManaged>(value);
        }
        /// <summary>
        /// Starts empty from the constructor. EKimAES replaces it with a deserialized key before it
        /// decrypts.
        /// </summary>
        public AesKey AesKey { get; set; }
        public AesHelper()
        {
            AesKey = new AesKey();
        }
        public void GenerateKey()
        {
            AesKey.GenerateKey();
        }

        public byte[] Encrypt<T>(byte[] data)
            where T : SymmetricAlgorithm, new()
        {
            byte[] encryptedData;
            using (T symmetricAlgorithm = new T())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, symmetricAlgorithm.CreateEncryptor(AesKey.key, AesKey.iV), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(data, 0, data.Length);
                    // Writes the final padded block. Without it, ToArray would miss the last block
                    // of ciphertext.
                    cryptoStream.FlushFinalBlock();
                    encryptedData = memoryStream.ToArray();
                }
            }
            return encryptedData;
        }

        public byte[] Decrypt<T>(byte[] data)
            where T : SymmetricAlgorithm, new()
        {
            byte[] rtrnData;
            using (T symmetricAlgorithm = new T())
            {
                using (MemoryStream memoryStream = new MemoryStream(data))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, symmetricAlgorithm.CreateDecryptor(AesKey.key, AesKey.iV), CryptoStreamMode.Read))
                    {
                        MemoryStream plainStream = new MemoryStream();
                        // Reading through the decrypting stream strips the padding, so the result
                        // has the original plaintext length.
                        cryptoStream.CopyTo(plainStream);
                        rtrnData = plainStream.ToArray();
                    }
                }
            }
            return rtrnData;
        }
    }
}
