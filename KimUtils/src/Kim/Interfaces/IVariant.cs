/*
 * A variant identified by subject code, variant code and exam date, with its list of tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace KimUtils.Kim.Interfaces
{
    public interface IVariant
    {
        int SubjectCode { get; set; }
        int VariantCode { get; set; }
        DateTime ExamDate { get; set; }
        List<Task> Tasks { get; set; }
    }
}
