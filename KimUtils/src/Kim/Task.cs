/*
 * One task of a Kim XML file, with its number and label attributes. Type is written as the
 * TaskType member's name. Its Preparation elements are stored directly inside it.
 */
using KimUtils.Kim.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Xml.Serialization;

namespace KimUtils.Kim
{
    [XmlRoot("Task")]
    public class Task : ITask
    {
        [XmlAttribute("Number")]
        public int Number { get; set; }

        [XmlAttribute("Label")]
        public string Label { get; set; }

        [XmlAttribute("Type")]
        public TaskType Type { get; set; }

        [XmlElement("Preparation")]
        public List<Preparation> Preparations { get; set; }

        public Task()
        {
            Number = 0;
            Label = string.Empty;
            Type = TaskType.simple;
            Preparations = new List<Preparation>();
        }
    }
}
