/*
 * Packaged variant with subject, variant code, exam date and tasks. PdfFile holds the variant's
 * PDF content inline instead of a separate file.
 */
using KimUtils.eKim.Interfaces;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace KimUtils.eKim
{
    [Serializable]
    [ProtoContract]
    public class Variant : IVariant
    {
        [ProtoMember(1)]
        public int SubjectCode { get; set; }

        [ProtoMember(2)]
        public int VariantCode { get; set; }

        [ProtoMember(3)]
        public DateTime ExamDate { get; set; }

        [ProtoMember(4)]
        public List<Task> Tasks { get; set; }

        [ProtoMember(5)]
        public byte[] PdfFile { get; set; }


        public Variant()
        {
            SubjectCode = 0;
            VariantCode = 0;
            // A new variant is dated to the current moment until a read or an assignment replaces
            // the date.
            ExamDate = DateTime.Now;
            Tasks = new List<Task>();
        }
    }
}
