/*
 * One index entry that ties a Kim XML file path to its exam date, subject code and variant code.
 */
using System;

namespace KimUtils.Kim
{
    [Serializable]
    public class KimRecord
    {
        public DateTime ExamDate { get; set; }
        public int SubjectCode { get; set; }
        public int VariantCode { get; set; }
        public string KimPath { get; set; }
    }
}
