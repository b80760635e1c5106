/*
 * One preparation entry of a Kim XML file, holding its number, PDF page, optional sound file name
 * and duration, with its answers nested inside. Kim.GetKimFileList reads WavFile here and in each
 * Answer.
 */
using KimUtils.Kim.Interfaces;
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace KimUtils.Kim
{
    [XmlRoot("Preparation")]
    public class Preparation : IPreparation
    {
        [XmlAttribute("Number")]
        public int Number { get; set; }

        [XmlAttribute("PDFPageNumber")]
        public int PDFPageNumber { get; set; }

        [XmlAttribute("WavFile")]
        public string WavFile { get; set; }

        [XmlIgnore()]
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// This works the same way as Answer.DurationString: the duration is stored as total
        /// minutes, so 30 seconds is written as 0.5.
        /// </summary>
        [XmlAttribute("Duration")]
        public string Durationstring
        {
            get { return Duration.TotalMinutes.ToString(); }
            set { Duration = TimeSpan.FromMinutes(Double.Parse(value)); }
        }

        /// <summary>
        /// Answers appear as repeated Answer elements directly inside the preparation, with no
        /// wrapper element. The list starts empty, so code that walks it never meets null.
        /// </summary>
        [XmlElement("Answer")]
        public List<Answer> Answers { get; set; }
        public Preparation()
        {
            Number = 0;
            PDFPageNumber = 0;
            Duration = TimeSpan.FromMinutes(0);
            Answers = new List<Answer>();
        }
    }
}
