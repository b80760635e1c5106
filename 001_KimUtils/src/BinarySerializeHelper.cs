using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace KimUtils
{
	/// <summary>
	/// Предоставляет методы помощники для сериализации и десериализации объектов с помощью BinaryFormatter.
	/// </summary>
	public static class BinarySerializeHelper
	{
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

			using (var ms = new MemoryStream())
			{
				var bf = new BinaryFormatter();
				bf.Serialize(ms, obj);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Метод Deserialize восстанавливает объект полученный двоичной сериализацией.
		/// </summary>
		/// <param name="arrBytes">двоичная сериализация объекта в массив байтуов</param>
		/// <returns>объект</returns>
		public static T Deserialize<T>(byte[] arrBytes)
		{
			if (arrBytes == null)
			{
				return default(T);
			}

			using (var ms = new MemoryStream(arrBytes))
			{
				var bf = new BinaryFormatter();
				ms.Position = 0;
				return (T)bf.Deserialize(ms);
			}
		}

		#endregion Public Methods
	}
}
