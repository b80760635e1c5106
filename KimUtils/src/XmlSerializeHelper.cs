using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace KimUtils
{
	/// <summary>
	/// Предоставляет методы помощники для сериализации и десериализации объектов с XML
	/// </summary>
	public static class XmlSerializeHelper
	{
		#region Private Methods

		private static XmlReaderSettings CreateReaderSettings(bool closeInput)
		{
			// DTDs in the input are parsed, but with no resolver, external references are not
			// fetched. CloseInput decides whether disposing the reader also closes its source.
			return new XmlReaderSettings
			{
				DtdProcessing = DtdProcessing.Parse,
				XmlResolver = null,
				CloseInput = closeInput
			};
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Serialize объект в массив байтов
		/// </summary>
		/// <param name="obj">Объект должен помеченый атрибутом <see cref="System.SerializableAttribute"/></param>
		/// <returns>сериализованный объект</returns>
		public static byte[] Serialize(object obj)
		{
			if (obj == null)
			{
				return null;
			}

			XmlSerializer xs = new XmlSerializer(obj.GetType());
			using (var ms = new MemoryStream())
			{
				using (XmlWriter writer = new XmlTextWriter(ms, Encoding.UTF8))
				{
					XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
					// Mapping the empty prefix to the empty namespace stops the serializer from
					// adding xsi and xsd declarations to the root element.
					namespaces.Add(string.Empty, string.Empty);
					xs.Serialize(writer, obj, namespaces);
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// Метод Deserialize восстанавливает объект полученный xml сериализации.
		/// </summary>
		/// <param name="arrBytes">xml сериализация объекта в массив байтуов</param>
		/// <returns>объект</returns>
		public static T Deserialize<T>(byte[] arrBytes)
		{
			if (arrBytes == null)
			{
				return default(T);
			}

			XmlSerializer xs = new XmlSerializer(typeof(T));
			using (var ms = new MemoryStream(arrBytes))
			{
				// The MemoryStream is disposed by its own using block, so the reader must leave it
				// open.
				using (XmlReader reader = XmlReader.Create(ms, CreateReaderSettings(false)))
				{
					return (T)xs.Deserialize(reader);
				}
			}
		}

		/// <summary>
		/// Метод Deserialize восстанавливает объект полученный xml сериализации из Файла
		/// </summary>
		/// <param name="filePath">Путь к файлу XML-документа, содержащего сериализованные данные.
		/// Это файл содержащий описание объекта</param>
		/// <returns>объект</returns>
		public static T Deserialize<T>(string filePath)
		{
			using (var ms = new MemoryStream())
			{
				TextReader txtReader = new StreamReader(filePath);
				ms.Position = 0;
				XmlSerializer xs = new XmlSerializer(typeof(T));
				// The reader owns the StreamReader here, so closing the reader also releases the
				// file.
				using (XmlReader reader = XmlReader.Create(txtReader, CreateReaderSettings(true)))
				{
					return (T)xs.Deserialize(reader);
				}
			}
		}

		#endregion Public Methods
	}
}
