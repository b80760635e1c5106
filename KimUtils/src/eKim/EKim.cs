/*
 * EKim is a package of one or more variants with their media stored inline. Save and Load move
 * only the Variant list through protobuf. EKimRSA instead binary-serializes the whole EKim object,
 * which is what [Serializable] allows. ToString lists the variant codes. RemoveVariant drops one
 * variant by code. Problems are returned as message lists, and an empty list means success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using KimUtils.eKim.Interfaces;

namespace KimUtils.eKim
{
    [Serializable]
    public class EKim : IeKim, IDisposable
    {
        public List<Variant> Variant { get; set; }

        public EKim()
        {
            Variant = new List<Variant>();
        }
        public EKim(List<Variant> variant)
        {
            Variant = variant;
        }
        /// <summary>
        /// Joins the variant codes in list order with ", ". Codes 101 and 205 give "101, 205", and
        /// an empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            foreach(var ii in Variant.Select((r,i) => new { Row = r, Index = i}))
            {
                if(ii.Index !=0)
                {
                    result += ", ";
                }
                result += ii.Row.VariantCode.ToString();
            }
            return result;
        }
        public List<string> Save(string path)
        {
            try
            {
                using (FileStream fs = File.Create(path))
                {
                    var buffer = ProtoBufSerializeHelper.Serialize(Variant);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                return new List<string> { e.Message };
            }
            return new List<string>();
        }

        /// <summary>
        /// Variant is replaced only after a successful read. A missing or empty file returns a
        /// message and keeps the previous list.
        /// </summary>
        public List<string> Load(string path)
        {
            List<string> result = new List<string>();
            try
            {
                if (!File.Exists(path))
                {
                    result.Add($"Файл {path} не найден");
                    return result;
                }
                using (FileStream fs = File.OpenRead(path))
                {
                    if (fs.Length == 0)
                    {
                        result.Add($"Ошибка чтения файа {path}: файл нулевой длины.");
                        return result;
                    }
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    Variant = ProtoBufSerializeHelper.Deserialize<List<Variant>>(buffer);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                result.Add(e.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Removes only the first variant with that code. If none matches, Remove is given null and
        /// the list is left unchanged.
        /// </summary>
        public void RemoveVariant(int variant)
        {
            Variant v = Variant.Where(r => r.VariantCode == variant )
                .FirstOrDefault();
            Variant.Remove(v);
        }

        public void Dispose()
        {
        }
    }

}
