/*
 * A container for an encrypted KIM that can be serialized with protobuf or binary formatting. It
 * implements IVariantAES, and EKimAES fills it during encryption and saves it.
 */
using KimUtils.Csv;
using KimUtils.eKim;
using KimUtils.Rsa;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace KimUtils.Aes
{
    /// <summary>
    /// The tag numbers fix the stored layout. Changing them would stop previously saved files from
    /// loading into the same properties.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class KimAES : IVariantAES
    {
        [ProtoMember(1)]
        public int SubjectCode { get; set; }

        [ProtoMember(2)]
        public string SubjectName { get; set; }

        [ProtoMember(3)]
        public List<KimToVariant> KimToVariant { get; set; }

        [ProtoMember(4)]
        public DateTime ExamDate { get; set; }

        [ProtoMember(5)]
        public int Region { get; set; }

        [ProtoMember(6)]
        public int TestType { get; set; }

        [ProtoMember(7)]
        public byte[] AesKey { get; set; }

        [ProtoMember(8)]
        public byte[] aesEncriptedData { get; set; }

        [ProtoMember(9)]
        public string CRC { get; set; }

        /// <summary>
        /// KimToVariant starts as null and ExamDate as the current time, until Encript or
        /// deserialization sets them.
        /// </summary>
        public KimAES()
        {
            this.SubjectCode = 0;
            this.KimToVariant = null;
            this.ExamDate = DateTime.Now;
            this.Region = 0;
            this.TestType = 0;
            this.AesKey = null;
            this.CRC = String.Empty;
        }
    }
}
