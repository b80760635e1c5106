/*
 * One binding row from the CSV files, with properties in the ten-column file order. UnusedField1
 * to UnusedField3 stand for columns 5 to 7, which CsvList.Load leaves unset.
 */
using System;

namespace KimUtils.Csv.Interfaces
{
    public interface ICsv
    {
        int UnusedField0 { get; set; }
        int SubjectCode { get; set; }
        DateTime ExamDate { get; set; }
        string KimNo { get; set; }
        string BarCode { get; set; }
        string UnusedField1 { get; set; }
        string UnusedField2 { get; set; }
        string UnusedField3 { get; set; }
        int VariantCode { get; set; }
        int RegionCode { get; set; }

    }
}
