/*
 * Binary serialization helpers built on BinaryFormatter. Extension methods turn an object into a
 * byte array and back, and SaveFile and LoadFile do the same through a gzip-compressed file.
 * Serialization in both paths runs under one shared lock. Deserialization sets KimUtilsBinder for
 * T, so only the types that binder allows can be created. Failures surface as ApplicationException
 * carrying only the inner message text.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace KimUtils
{
	public static class PureSerializer
	{
		/// <summary>
		/// Shared by Serializer and SaveFile, so only one serialization from this class runs at a
		/// time.
		/// </summary>
		private static readonly object locker = new object();

		public static byte[] Serializer(this object objectToSerialize)
		{
			if (objectToSerialize == null)
			{
				return null;
			}

			if (!objectToSerialize.GetType().IsSerializable)
			{
				throw new ApplicationException("Объект не помечен как Сериализуемый.");
			}

			using (var mStream = new MemoryStream())
			{
				var formatter = new BinaryFormatter();
				try
				{
					lock (locker)
					{
						formatter.Serialize(mStream, objectToSerialize);
					}
					return mStream.ToArray();
				}
				catch (SerializationException ex)
				{
					// Only SerializationException is wrapped here; other exceptions from Serialize
					// pass through unchanged.
					throw new ApplicationException("Ошибка сериализации: " + ex.Message);
				}
			}
		}

		public static T Deserializer<T>(this byte[] byteArray)
		{
			if (byteArray == null)
			{
				return default(T);
			}

			// An empty array gives default(T), the same as null, instead of a stream error.
			if (byteArray.Length == 0)
			{
				return default(T);
			}

			using (var mStream = new MemoryStream())
			{
				try
				{
					var formatter = new BinaryFormatter { Binder = new KimUtilsBinder(typeof(T)) };
					mStream.Write(byteArray, 0, byteArray.Length);
					// Writing the bytes leaves the position at the end; without rewinding,
					// Deserialize would find nothing to read.
					mStream.Seek(0, SeekOrigin.Begin);
					return (T)formatter.Deserialize(mStream);
				}
				catch (Exception ex)
				{
					throw new ApplicationException("Ошибка десерилизации: " + ex.Message);
				}
			}
		}

		public static void SaveFile(String file, Object obj)
		{
			if (obj == null)
			{
				throw new ApplicationException("Объект пуст и не может быть сохранён.");
			}
			if (!obj.GetType().IsSerializable)
			{
				throw new ApplicationException("Объект не помечен как Сериализуемый.");
			}
			try
			{
				using (FileStream fstream = new FileStream(@file, FileMode.Create))
				{
					using (var zipStream = new GZipStream(fstream, CompressionMode.Compress))
					{
						var formatter = new BinaryFormatter();
						lock (locker)
						{
							formatter.Serialize(zipStream, obj);
						}
						zipStream.Close();
						fstream.Close();
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Ошибка записи файла: " + ex.Message);
			}
		}

		public static T LoadFile<T>(String file)
		{
			try
			{
				if (!File.Exists(@file))
				{
					// This is thrown inside the try, so the caller receives it wrapped again with
					// the file-read error prefix.
					throw new ApplicationException("Файл: " + file + " не найден.");
				}
				using (var fileStream = new FileStream(@file, FileMode.Open))
				{
					using (var zipStream = new GZipStream(fileStream, CompressionMode.Decompress))
					{
						var formatter = new BinaryFormatter { Binder = new KimUtilsBinder(typeof(T)) };
						Object obj = formatter.Deserialize(zipStream);
						zipStream.Close();
						fileStream.Close();
						return (T)obj;
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Ошибка чтения файла: " + ex.Message);
			}
		}
	}
}
