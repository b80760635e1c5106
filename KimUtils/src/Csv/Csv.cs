/*
 * A flat row record: subject, variant and region codes, exam date, Kim number, barcode, and
 * integer and string slots named UnusedField0 to UnusedField3.
 */
using KimUtils.Csv.Interfaces;
using System;

namespace KimUtils.Csv
{
    public class Csv : ICsv
    {
        public int UnusedField0 { get; set; }
        public int SubjectCode { get; set; }
        public DateTime ExamDate { get; set; }
        public string KimNo { get; set; }
        public string BarCode { get; set; }
        public string UnusedField1 { get; set; }
        public string UnusedField2 { get; set; }
        public string UnusedField3 { get; set; }
        public int VariantCode { get; set; }
        public int RegionCode { get; set; }

        /// <summary>
        /// Every string starts empty, every number at zero and the date at DateTime.MinValue, so no
        /// property reads as null before it is filled.
        /// </summary>
        public Csv()
        {
            UnusedField0 = 0;
            SubjectCode = 0;
            ExamDate = DateTime.MinValue;
            KimNo = string.Empty;
            BarCode = string.Empty;
            UnusedField1 = string.Empty;
            UnusedField2 = string.Empty;
            UnusedField3 = string.Empty;
            VariantCode = 0;
            RegionCode = 0;
        }
    }
}
