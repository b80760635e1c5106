/*
 * Holds one exam of an order read from XML: subject, date, type, parallel, name and zone
 * attributes, plus the regions that received it. typographyCypher filters exams by SubjectCode and
 * compares ExamDate as a string.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Представляет экзамен с его регионами
	/// </summary>
	[Serializable]
	public class Exam
	{
		#region Public Properties

		[XmlAttribute("SubjectCode")]
		public Int32 SubjectCode { get; set; }

		[XmlAttribute("ExamDate")]
		public String ExamDate { get; set; }

		[XmlAttribute("ExamType")]
		public Int32 ExamType { get; set; }

		[XmlAttribute("ParallelCode")]
		public int ParallelCode { get; set; }

		[XmlAttribute("SubjectName")]
		public string SubjectName { get; set; }

		[XmlAttribute("ZoneCode")]
		public int ZoneCode { get; set; }

		public List<region> regions { get; set; }

		#endregion Public Properties

		#region Public Constructors

		/// <summary>
		/// These starting values stay when the XML leaves out an attribute, so lookups see 0 or an
		/// empty string, and the regions list is never null.
		/// </summary>
		public Exam()
		{
			SubjectCode = 0;
			ExamType = 0;
			ParallelCode = 0;
			ZoneCode = 0;
			SubjectName = string.Empty;
			ExamDate = string.Empty;
			regions = new List<region>();
		}

		#endregion Public Constructors
	}
}
