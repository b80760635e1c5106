/*
 * Root of one order XML file loaded by typographyCypher. TestTypeCode decides how its KIM numbers
 * are checked: 4 skips the check and 6 verifies check digits. Each ExamTechnologyCode child
 * element becomes one list item.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Представляет заказ типографии
	/// </summary>
	[Serializable]
	public class Order
	{
		#region Public Properties

		[XmlAttribute("PressOrderID")]
		public Int32 PressOrderID { get; set; }

		[XmlAttribute("TestTypeCode")]
		public Int32 TestTypeCode { get; set; }

		[XmlElement("ExamTechnologyCode")]
		public List<ExamTechnologyCode> examTechnologyCode { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public Order()
		{
			PressOrderID = 0;
			TestTypeCode = 0;
			examTechnologyCode = new List<ExamTechnologyCode>();
		}

		#endregion Public Constructors
	}
}
