/*
 * One region of an exam, matched by its code in typographyCypher lookups. Each Set child element
 * is one set, and the constructor keeps the list non-null when the XML has none.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Представляет регион с его комплектами
	/// </summary>
	[Serializable]
	public class region
	{
		#region Public Properties

		[XmlAttribute("code")]
		public Int32 Code { get; set; }

		[XmlAttribute("name")]
		public String Name { get; set; }

		[XmlElement("Set")]
		public List<Set> Set { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public region()
		{
			Code = 0;
			Name = string.Empty;
			Set = new List<Set>();
		}

		#endregion Public Constructors
	}
}
