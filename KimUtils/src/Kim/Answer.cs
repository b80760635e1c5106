/*
 * One answer entry of a Kim XML file, with its number, PDF page, optional sound file name and
 * duration. Kim.GetKimFileList collects its WavFile.
 */
using KimUtils.Kim.Interfaces;
using System;
using System.Xml.Serialization;

namespace KimUtils.Kim
{
    [XmlRoot("Preparation")]
    public class Answer : IAnswer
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
        /// Duration is written as total minutes and read back with TimeSpan.FromMinutes. For
        /// example, 90 seconds becomes 1.5. Both ToString and Double.Parse use the current
        /// culture's decimal separator.
        /// </summary>
        [XmlAttribute("Duration")]
        public string DurationString
        {
            get { return Duration.TotalMinutes.ToString(); }
            set { Duration = TimeSpan.FromMinutes(Double.Parse(value)); }
        }

        public Answer()
        {
            Number = 0;
            PDFPageNumber = 0;
            Duration = TimeSpan.FromMinutes(0);
        }
    }
}
