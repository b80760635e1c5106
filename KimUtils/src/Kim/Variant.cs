/*
 * Root element of a Kim XML file, giving the subject and variant codes, the exam date and the
 * tasks in order. Kim loads and saves it, and KimList copies its codes and date into index
 * records.
 */
using KimUtils.Kim.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace KimUtils.Kim
{
    [XmlRoot("Variant", Namespace = "")]
    public class Variant : IVariant
    {
        [XmlAttribute("SubjectCode")]
        public int SubjectCode { get; set; }

        [XmlAttribute("VariantCode")]
        public int VariantCode { get; set; }

        [XmlIgnore()]
        public DateTime ExamDate { get; set; }

        [XmlAttribute("ExamDate")]
        public string ExamDateString
        {
            // The date is written as "yyyy.MM.dd", so the time of day is dropped on save. Reading
            // it back uses DateTime.Parse with the current culture.
            get { return ExamDate.ToString("yyyy.MM.dd"); }
            set { ExamDate = DateTime.Parse(value);  }
        }

        [XmlElement(ElementName = "Task", Order = 1)]
        public List<Task> Tasks { get; set; }


        public Variant()
        {
            SubjectCode = 0;
            VariantCode = 0;
            // A new Variant starts dated to the current moment until an ExamDate attribute
            // overwrites it.
            ExamDate = DateTime.Now;
            Tasks = new List<Task>();
        }
    }
}
