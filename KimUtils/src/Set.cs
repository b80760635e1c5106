/*
 * One set within a region. Variant links it to an exam variant, Number is the KIM number whose
 * check digit typographyCypher verifies, and each Blank child element becomes one list entry.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Представляет варианта данных экзамена
	/// </summary>
	[Serializable]
	public class Set
	{
		#region Public Properties

		[XmlAttribute("Number")]
		public String Number { get; set; }

		[XmlAttribute("Variant")]
		public Int32 Variant { get; set; }

		[XmlElement("Blank")]
		public List<Blank> Blank { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public Set()
		{
			Number = string.Empty;
			Variant = 0;
			Blank = new List<Blank>();
		}

		#endregion Public Constructors
	}
}
