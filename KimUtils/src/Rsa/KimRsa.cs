/*
 * The protobuf form of an encrypted package. KimRSA carries subject, exam date, region, the
 * encrypted EKim bytes and a SHA1 checksum string. KimToVariant pairs a Kim number with its
 * variant code and a list of Blank items. The ProtoMember numbers fix the wire tags, so
 * renumbering would stop saved files from reading back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace KimUtils.Rsa
{
    [Serializable]
    [ProtoContract]
    public class KimRSA : IVariantRSA
    {
        [ProtoMember(1)]
        public int SubjectCode { get; set; }

        [ProtoMember(2)]
        public List<KimToVariant> KimToVariant { get; set; }
        [ProtoMember(3)]
        public DateTime ExamDate { get; set; }
        [ProtoMember(4)]
        public int Region { get; set; }
        [ProtoMember(5)]
        public byte[] encriptedData { get; set; }
        [ProtoMember(6)]
        public string CRC { get; set; }

        public KimRSA()
        {
            SubjectCode = 0;
            // Stays null until Encript assigns the list built from CSV rows.
            KimToVariant = null;
            ExamDate = DateTime.Now;
            Region = 0;
            CRC = String.Empty;
        }
    }
    [Serializable]
    [ProtoContract]
    public class KimToVariant : IKimToVariant
    {
        [ProtoMember(1)]
        public string KimNo { get; set; }
        [ProtoMember(2)]
        public int VariantCode { get; set; }
        [ProtoMember(3)]
        public List<Blank> Blanks { get; set; }
        public KimToVariant()
        {
            KimNo = String.Empty;
            VariantCode = 0;
            Blanks = new List<Blank>();
        }
    }
}
