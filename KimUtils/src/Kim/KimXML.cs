/*
 * Reads and writes a Variant as an XML file through XmlSerializeHelper. If writing fails, Save
 * throws an ArgumentException carrying only the inner message. Load reports a failure as a
 * one-item message list and returns an empty list on success.
 */
using System.Collections.Generic;
using System.IO;
using System;
using KimUtils;
using KimUtils.Kim;
using KimUtils.Kim.Interfaces;
using KimUtils.Rsa;

namespace kimUtils.Kim
{
	public class kimXML : IKim
	{
		#region Public Properties

		public Variant Variant { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public kimXML()
		{
			Variant = new Variant();
		}

		#endregion Public Constructors

		#region Public Methods

		public List<string> Save(string path)
		{
			try
			{
				using (FileStream fs = File.Create(path))
				{
					byte[] encodedBytes = XmlSerializeHelper.Serialize(this.Variant);
					fs.Write(encodedBytes, 0, encodedBytes.Length);
					fs.Flush();
					fs.Close();
				}
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
			return new List<string>();
		}

		public List<string> Load(string path)
		{
			try
			{
				// A missing file is not an error here: an empty list comes back and Variant keeps
				// its previous value.
				if (!File.Exists(path))
				{
					return new List<string>();
				}
				using (FileStream fs = File.OpenRead(path))
				{
					byte[] arr = new byte[fs.Length];
					fs.Read(arr, 0, arr.Length);
					Variant = XmlSerializeHelper.Deserialize<Variant>(arr);
					fs.Flush();
					fs.Close();
				}
			}
			catch (Exception ex)
			{
				return new List<string>() { "ОШИБКА: Не возможно открыть КИМ файл " + path + ". " + ex.Message };
			}
			return new List<string>();
		}

		#endregion Public Methods
	}
}
