/*
 * Groups the exams of one technology code inside an order. XmlElement on the list makes each exam
 * a repeated Exam child with no wrapping element.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Представляет код технологии проведения экзаменов
	/// </summary>
	[Serializable]
	public class ExamTechnologyCode
	{
		#region Public Properties

		[XmlAttribute("code")]
		public Int32 Code { get; set; }

		[XmlElement("Exam")]
		public List<Exam> exam { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public ExamTechnologyCode()
		{
			Code = 0;
			exam = new List<Exam>();
		}

		#endregion Public Constructors
	}
}
