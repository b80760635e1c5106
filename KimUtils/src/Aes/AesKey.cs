/*
 * Holds an AES key and IV that can be stored with protobuf or binary serialization. GenerateKey
 * fills both from a new AesManaged instance.
 */
using ProtoBuf;
using System;
using System.Security.Cryptography;

namespace KimUtils.Aes
{
    [ProtoContract]
    [Serializable]
    public class AesKey
    {
        [ProtoMember(1)]
        public byte[] iV;
        [ProtoMember(2)]
        public byte[] key;

        public void GenerateKey()
        {
            AesManaged aes = new AesManaged();
            aes.GenerateIV();
            aes.GenerateKey();
            this.iV = aes.IV;
            this.key = aes.Key;
        }
    }
}
