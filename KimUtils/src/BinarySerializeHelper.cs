using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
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
				var bf = new BinaryFormatter { Binder = new KimUtilsBinder(typeof(T)) };
				ms.Position = 0;
				return (T)bf.Deserialize(ms);
			}
		}

		#endregion Public Methods
	}

	/// <summary>
	/// Допускает при двоичной десериализации только ожидаемый тип, типы этой библиотеки,
	/// простые типы и их массивы и списки: данные из файла не создадут объект иного типа.
	/// </summary>
	internal sealed class KimUtilsBinder : SerializationBinder
	{
		private readonly Type expected;

		public KimUtilsBinder(Type expected)
		{
			this.expected = expected;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !IsAllowed(type))
			{
				throw new SerializationException("Недопустимый тип " + typeName);
			}
			return type;
		}

		private bool IsAllowed(Type type)
		{
			if (type.IsArray)
			{
				return IsAllowed(type.GetElementType());
			}
			if (type.IsGenericType)
			{
				Type definition = type.GetGenericTypeDefinition();
				return (definition == typeof(List<>) || definition == typeof(BindingList<>)) && type.GetGenericArguments().All(IsAllowed);
			}
			return type == expected || type.Assembly == typeof(KimUtilsBinder).Assembly
				|| type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal);
		}
	}
}
