/*
 * Wraps an RSA key pair and encrypts data of any length by splitting it into blocks that each fit
 * one RSA operation. A new instance holds a fresh 2048-bit key unless PrivateKey is assigned,
 * which imports a saved key pair. Encript and Decript must use matching keys and the same key
 * size, because both derive their block length from it.
 */
using System;
using System.Security.Cryptography;

namespace KimUtils.Rsa
{
    public class RsaHelper
    {
        private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
        public byte[] PublicKey
        {
            get { return rsa.ExportCspBlob(false); }
        }

        public byte[] PrivateKey
        {
            get { return rsa.ExportCspBlob(true); }
            set { rsa.ImportCspBlob(value); }
        }

        /// <summary>
        /// Each plain block of key bytes minus 32 (224 for a 256-byte key) becomes one 256-byte
        /// PKCS#1 v1.5 block. For example, 500 bytes give two full chunks and a 52-byte tail, 768
        /// bytes in total.
        /// </summary>
        public byte[] Encript(byte[] dataToEncrypt)
        {
            int i = 0;
            int keySize = rsa.KeySize / 8;
            int bufferSize = keySize - 32;

            int chunkCount = dataToEncrypt.Length / bufferSize;
            byte[] outputBytes = new byte[keySize * (chunkCount + 1)];
            byte[] buffer = new byte[bufferSize];
            // When the length is an exact multiple, for example 448 bytes, remain is 0. The last
            // block then encrypts an empty array and still takes a full 256 bytes.
            int remain = dataToEncrypt.Length - (chunkCount) * bufferSize;
            for (i = 0; i < chunkCount; i++)
            {
                Array.Copy(dataToEncrypt, bufferSize * i, buffer, 0, bufferSize);
                Array.Copy(rsa.Encrypt(buffer, false), 0, outputBytes, keySize * i, keySize);
            }
            byte[] lastBuffer = new byte[remain];
            Array.Copy(dataToEncrypt, bufferSize * i, lastBuffer, 0, remain); //0..remain.length
            Array.Copy(rsa.Encrypt(lastBuffer, false), 0, outputBytes, keySize * i, keySize);
            return outputBytes;
        }

        /// <summary>
        /// Each 256-byte block is decrypted in turn and the plaintexts are joined. The output
        /// buffer is sized to the ciphertext, which is never shorter than the plaintext, and is
        /// then trimmed to the decrypted total.
        /// </summary>
        public byte[] Decript(byte[] dataToDecrypt)
        {
            int keySize = rsa.KeySize / 8;
            byte[] outputBytes = new byte[dataToDecrypt.Length];
            byte[] buffer = new byte[keySize];
            try
            {
                Array.Copy(dataToDecrypt, buffer,keySize);
                byte[] decryptedBlock = rsa.Decrypt(buffer, false);
                Array.Copy(decryptedBlock, outputBytes, decryptedBlock.Length);

                int start = decryptedBlock.Length;
                for (int i=1;i<=dataToDecrypt.Length/keySize -1;i++)
                {
                    Array.Copy(dataToDecrypt, keySize*i, buffer, 0,  keySize);
                    decryptedBlock = rsa.Decrypt(buffer, false);
                    Array.Copy(decryptedBlock, 0,outputBytes, start, decryptedBlock.Length);
                    start += decryptedBlock.Length;
                }
                byte[] result = new byte[start];
                Array.Copy(outputBytes, result, start);
                return result;
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}
