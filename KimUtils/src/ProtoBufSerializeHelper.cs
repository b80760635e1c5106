using ProtoBuf;
using System.IO;

namespace KimUtils
{
	/// <summary>
	/// Предоставляет методы помощники для сериализации и десериализации объектов с помощью Protobuf.Serialization.
	/// </summary>
	public static class ProtoBufSerializeHelper
	{
		#region Public Methods

		/// <summary>
		/// Serialize объект в массив байтов
		/// </summary>
		/// <param name="obj">Объект должен помеченый атрибутом <see cref="ProtoContractAttribute"/></param>
		/// <returns>сериализованный объект</returns>
		public static byte[] Serialize(object obj)
		{
			// Null in gives null out rather than an exception. Deserialize mirrors this by turning
			// null bytes into default(T).
			if (obj == null)
			{
				return null;
			}

			using (var ms = new MemoryStream())
			{
				Serializer.Serialize(ms, obj);
				// ToArray copies all written bytes regardless of the stream position.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Метод Deserialize восстанавливает объект полученный protobuf сериализацией.
		/// </summary>
		/// <param name="arrBytes">protobuf сериализация объекта в массив байтуов</param>
		/// <returns>объект</returns>
		public static T Deserialize<T>(byte[] arrBytes)
		{
			if (arrBytes == null)
			{
				return default(T);
			}

			using (var ms = new MemoryStream(arrBytes))
			{
				return Serializer.Deserialize<T>(ms);
			}
		}

		#endregion Public Methods
	}
}
