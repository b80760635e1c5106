/*
 * KimList indexes Kim XML files under a folder so that they can be picked by date, subject and
 * variant. UpdateKimRecordsFromXMLLibrary walks the folder tree, loads every file ending in .XML,
 * and keeps one KimRecord per file that loads without messages. GetDatesList, GetSubjectList and
 * GetVariantList then read distinct values from those records. Save writes the records with binary
 * serialization to kims.dat in a given folder. Load reads kims.dat back and returns the list,
 * leaving records as it was.
 */
using KimUtils.Kim;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace KimUtils.Kim
{
    [Serializable]
    public class KimList
    {
        /// <summary>
        /// Full paths found by the last update: files in the root folder come first, then the files
        /// of each subfolder in kimTree order.
        /// </summary>
        public List<string> kimFiles { get; set; }
        /// <summary>
        /// Save and Load both join this name to the folder they are given.
        /// </summary>
        private string fileName = "kims.dat";
        /// <summary>
        /// Compared case-insensitively against the end of each path, so ".xml" and ".Xml" also
        /// match.
        /// </summary>
        private string file_Format =".XML";
        /// <summary>
        /// Every directory below the scan root, filled by DirectoryRecursionScan and cleared before
        /// each update.
        /// </summary>
        private List<string> kimTree = new List<string>();
        /// <summary>
        /// Filled by UpdateKimRecordsFromXMLLibrary and read by the list queries. Save writes it,
        /// but Load does not assign it.
        /// </summary>
        public BindingList<KimRecord> records = new BindingList<KimRecord>();

        public KimList()
        {
            kimFiles = new List<string>();
        }
        /// <summary>
        /// Получить список дат
        /// </summary>
        /// <returns></returns>
        public List<DateTime> GetDatesList()
        {
            List<DateTime> result = new List<DateTime>();
            foreach (var r in records)
            {
                if (!result.Contains(r.ExamDate))
                {
                    result.Add(r.ExamDate);
                }
            }

            return result;
        }
        /// <summary>
        /// Получить список кодов экзаменов
        /// </summary>
        /// <returns></returns>
        public List<int> GetSubjectList()
        {
            List<int> result = new List<int>();
            foreach (var r in records)
            {
                if (!result.Contains(r.SubjectCode))
                {
                    result.Add(r.SubjectCode);
                }
            }
            return result;
        }
        /// <summary>
        /// Получить список кодов вариантов
        /// </summary>
        /// <returns></returns>
        public List<int> GetVariantList(int subject, DateTime date)
        {
            List<int> result = new List<int>();
            foreach (var r in records.Where(r => r.ExamDate.Date == date.Date && 
                                                        r.SubjectCode == subject))
            {
                if (!result.Contains(r.VariantCode))
                {
                    result.Add(r.VariantCode);
                }
            }

            return result;
        }
        /// <summary>
        /// Сохранить библиотеку
        /// </summary>
        /// <param name="path"></param>
        public void Save(string path)
        {
            try
            {
                using (FileStream fs = File.Create(Path.Combine(path, fileName)))
                {
                    var buffer = BinarySerializeHelper.Serialize(records);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        /// <summary>
        /// Считать файл библиотеки
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public BindingList<KimRecord> Load(string path)
        {
            BindingList<KimRecord> result = new BindingList<KimRecord>();
            try
            {
                if (!File.Exists(Path.Combine(path, fileName)))
                {
                    throw new ApplicationException($"Файл {Path.Combine(path, fileName)} не найденн");
                }
                using (FileStream fs = File.OpenRead(Path.Combine(path, fileName)))
                {
                    if (fs.Length == 0)
                    {
                        throw new ApplicationException($"Ошибка чтения файа {Path.Combine(path, fileName)}: файл нулевой длины.");
                    }
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    result = BinarySerializeHelper.Deserialize<BindingList<KimRecord>>(buffer);
                    fs.Flush();
                    fs.Close();
                }
            return result;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        /// <summary>
        /// Рекурсивное сканирование директорий
        /// </summary>
        /// <param name="path"></param>
        private void DirectoryRecursionScan(string path)
        {

            List<string> result = Directory.GetDirectories(path).ToList();
            kimTree.AddRange(result);
            if (result.Count > 0)
            {
                foreach (string s in result)
                {
                    DirectoryRecursionScan(s);
                }
            }

        }
        /// <summary>
        /// Обновить библиотеку с локальными файлами
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string> UpdateKimRecordsFromXMLLibrary(string path)
        {
            List<string> result = new List<string>();
            DirectoryInfo di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                // A folder that does not exist returns no messages, and the existing records stay
                // as they were.
                return result;
            }
            if (path != null)
            {
                // Each update rebuilds the index from scratch, so old records, folders and file
                // paths are dropped first.
                records.Clear();
                kimTree.Clear();
                kimFiles.Clear();
                DirectoryRecursionScan(path);
                kimFiles.AddRange(Directory.GetFiles(path).Where(r => r.EndsWith(file_Format, StringComparison.OrdinalIgnoreCase)).ToList());

                foreach (String s in kimTree)
                {
                    kimFiles.AddRange(Directory.GetFiles(s).Where(r => r.EndsWith(file_Format, StringComparison.OrdinalIgnoreCase)).ToList());
                }

                // At this point records has already been cleared, so the index is left empty.
                if (kimFiles.Count == 0)
                {
                    return new List<string> { "Не найдено ни одного kim файла" };
                }
                foreach (string s in kimFiles)
                {
                    // A missing file still goes on to the load attempt. Only the message is
                    // recorded here.
                    if (!File.Exists(s))
                    {
                        result.Add($"Файл {s} не найденн");
                    }
                    kimUtils.Kim.kimXML kim = new kimUtils.Kim.kimXML();
                    // A file is indexed only when its load returns no messages. The messages from
                    // failed loads are discarded, not added to result.
                    if (kim.Load(s).Count == 0)
                    {
                        records.Add(new KimRecord
                        {
                            ExamDate =kim.Variant.ExamDate,
                            KimPath = s,
                            SubjectCode = kim.Variant.SubjectCode,
                            VariantCode = kim.Variant.VariantCode
                        });
                    }
                }
            }

            return result;
        }
    }
}
