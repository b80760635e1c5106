/*
 * Loads KIM-to-variant binding rows from every .csv file under a directory tree and answers
 * lookups over them by subject, date, region and variant. Load scans the root and all
 * subdirectories and parses each semicolon-separated row of ten fields. It checks each KIM
 * number's check digit and keeps only the first row for each KIM number, returning a message for
 * every skipped row. All queries read the records list filled by the last Load or set from
 * outside. Save writes it back in the same column order.
 */
using KimUtils.Csv.Interfaces;
using KimUtils.Rsa;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace KimUtils.Csv
{
    /// <summary>
    /// Класс для работы со списокм данных по вариантам
    /// </summary>
    public class CsvList : IVariableEncriptionInformation
    {
        /// <summary>
        /// Shared by all queries. Load clears it before reading, so a second Load replaces earlier
        /// rows.
        /// </summary>
        public List<ICsv> records { get; set; }
        private string exam_Date_Format = "yyyyMMdd";
        private string file_Format = ".csv";
        private string separator = ";";
           
        /// <summary>
        /// Directories to search, root first. Each Load rebuilds it.
        /// </summary>
        private List<string> csvTree = new List<string>();
        private List<string> filesNames = new List<string>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public CsvList()
        {
            records = new List<ICsv>();
        }

        /// <summary>
        /// Appends all subdirectories of path, then recurses into each one, so the whole tree below
        /// path ends up in csvTree. The caller adds the root itself.
        /// </summary>
        private void DirectoryRecursionScan(string path)
        {
            List<string> children = Directory.GetDirectories(path).ToList();
            csvTree.AddRange(children);

            foreach (string child in children)
            {
                DirectoryRecursionScan(child);
            }

        }

        /// <summary>
        /// Метод загрузки данных со списком КИМов
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string> Load(string path) 
        {
            List<string> rtrnmsglist = new List<string>();
            // When path is not an existing directory, nothing is loaded, records stay unchanged
            // and an empty message list comes back.
            if (new DirectoryInfo(path).Exists) 
            {
                records.Clear();

                csvTree.Clear();
                csvTree.Add(path);
                DirectoryRecursionScan(path);

                filesNames = new List<string>();
                foreach (string directory in csvTree)
                {
                    // The extension check ignores case, so .CSV and .csv both count.
                    filesNames.AddRange(Directory.GetFiles(directory).ToList().Where(r => r.EndsWith(file_Format, StringComparison.OrdinalIgnoreCase)));
                }

                // Finding no files ends Load with a single message. By this point records have
                // already been cleared.
                if (filesNames.Count == 0) return new List<string> { "Не найдено ни одного CSV файла" };

                foreach (string fileName in filesNames)
                {
                    if (!File.Exists(fileName))
                    {
                        return new List<string> { string.Format("Файл {0} не найденн", fileName) };
                    }

                    using (TextFieldParser parser = new TextFieldParser(fileName))
                    {
                        parser.TextFieldType = FieldType.Delimited;
                        parser.SetDelimiters(this.separator);
                        // The 1-based row number within the current file, used in messages.
                        int counter = 0;
                        while (!parser.EndOfData)
                        {
                            counter++;
                            string[] fields = parser.ReadFields();
                            // Column layout: 0 an unused int, 1 subject, 2 exam date as yyyyMMdd,
                            // 3 KIM number, 4 bar code, 8 variant, 9 region. Columns 5 to 7 are
                            // not read.
                            if (fields.Length == 10)
                            {
                                // KIM numbers must be unique across all files read in this Load.
                                // The first row wins, and later ones are reported and dropped.
                                if (records.Where(r => r.KimNo == fields[3]).Count() > 0)
                                {
                                    rtrnmsglist.Add(string.Format("\r\nКИМ с номером {0} дублируется в КИМ CSV файла, связка не будет участвовать в распределении\r\n{1}:\r\n{0}_{2}\r\n", fields[3], fileName, string.Join(this.separator, fields)));
                                }
                                else
                                {
                                    if (CheckCRC(fields[3]))
                                    {
                                        if (records.Where(r => r.KimNo == fields[3]).Count() > 0)
                                        {
                                            rtrnmsglist.Add(string.Format("\r\nКИМ с номером {0} дублируется в КИМ CSV файла, связка не будет участвовать в распределении\r\n{1}:\r\n{0}_{2}\r\n", fields[3], fileName, string.Join(this.separator, fields)));
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // A row is added only if all numeric fields and the
                                                // date parse. A format or overflow failure reports
                                                // the row and moves on to the next one.
                                                records.Add(new Csv() { UnusedField0 = int.Parse(fields[0]), SubjectCode = int.Parse(fields[1]), ExamDate = DateTime.ParseExact(fields[2], exam_Date_Format, CultureInfo.InvariantCulture), KimNo = fields[3], BarCode = fields[4], VariantCode = int.Parse(fields[8]), RegionCode = int.Parse(fields[9]), });
                                            }
                                            catch (Exception eParse) when (eParse is FormatException || eParse is OverflowException)
                                            {
                                                rtrnmsglist.Add(string.Format("\r\nНеверное значение полей CSV файла\r\n{1}:\r\n{0}_{2}\r\n", counter, fileName, string.Join(this.separator, fields)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        rtrnmsglist.Add(string.Format(string.Format("\r\nНеверное значение контрольной суммы номера КИМ {0}_{1}\r\n CSV файла {2}", counter, string.Join(this.separator, fields), fileName)));
                                    }
                                }
                            }
                            else
                            {
                                // Rows with any field count other than ten are reported and
                                // skipped.
                                rtrnmsglist.Add(string.Format("\r\nНеверное количество полей ({3} ожидалось 10) CSV файла\r\n{1}:\r\n{0}_{2}\r\n", counter, fileName, string.Join(this.separator, fields), fields.Length));
                            }
                        }
                    }
                }
            }

            return rtrnmsglist;
        }

        /// <summary>
        /// Метод возвращает количество записей
        /// </summary>
        /// <returns></returns>
        public int GetRecordsCount()
        {
            return records.Count;
        }

        /// <summary>
        /// Метод выполняет сохранение данных в файл по указанному пути
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string> Save(string path)
        {
            try
            {
                // Creates the target folder when it is missing, so saving into a new directory
                // works.
                string directoryName = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                using (StreamWriter file = new StreamWriter(path))
                {
                    foreach (ICsv record in records)
                    {

                        // Writes ten columns in the order Load reads them, so the file can be
                        // loaded back. Subject and region are padded to two digits and variant to
                        // four; for example, subject 5 becomes 05.
                        file.WriteLine("{0:D1};{1:D2};{2};{3:D7};{4:S13};{5};{6};{7};{8:D4};{9:D2}",
                        record.UnusedField0, 
                        record.SubjectCode, 
                        record.ExamDate.ToString(exam_Date_Format),
                        record.KimNo,
                        record.BarCode,
                        record.UnusedField1,
                        record.UnusedField2,
                        record.UnusedField3,
                        record.VariantCode,
                        record.RegionCode);
                        file.Flush();
                    }
                }

            }
            catch (Exception eSave)
            {
                // Any failure, such as an invalid path or an access error, comes back as its
                // message.
                return new List<string> { eSave.Message };
            }

            return new List<string>();
        }

        /// <summary>
        /// Метод получения списка регионов
        /// </summary>
        /// <param name="dates"></param>
        /// <param name="subjects"></param>
        /// <returns></returns>
        public List<int> GetRegionsList(List<DateTime> dates, List<int> subjects)
        {
            // Returns distinct region codes, in first-seen order, over every given date and
            // subject pair. Dates match on the calendar day only.
            List<int> rtrnList = new List<int>();
            foreach (DateTime date in dates)
            {
                foreach (int subject in subjects)
                {
                    foreach (ICsv record in records.Where(r => r.ExamDate.Date == date.Date && r.SubjectCode == subject))
                    {
                        if (!rtrnList.Contains(record.RegionCode))
                        {
                            rtrnList.Add(record.RegionCode);
                        }
                    }
                }
            }

            return rtrnList;
        }

        /// <summary>
        /// Метод получения списка дат экхзамена для вариантов
        /// </summary>
        /// <param name="variant"></param>
        /// <returns></returns>
        public List<DateTime> GetDatesList(List<int> variant)
        {
            List<DateTime> rtrnList = new List<DateTime>();
            foreach (int variantCode in variant)
            {
                // Union keeps each exam date once. Unlike the region and variant queries, it
                // compares full DateTime values, including the time.
                rtrnList = rtrnList.Union(records.Where(r => r.VariantCode == variantCode).Select(r => r.ExamDate)).ToList();
            }

            return rtrnList;
        }

        /// <summary>
        /// Метод выполняет получение списка дат экхзамена для предмета
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="region"></param>
        /// <returns></returns>
        public List<DateTime> GetDatesToSubjectList(int subject, int region)
        {
            // Returns distinct dates for rows with this subject and region, compared as full
            // DateTime values.
            return records.
                Where(r => r.SubjectCode == subject && r.RegionCode == region).
                Select(r => r.ExamDate).Distinct().ToList();
        }

        /// <summary>
        /// Метод выполняет получение списка предметов для вариантов
        /// </summary>
        /// <param name="variant"></param>
        /// <returns></returns>
        public List<int> GetSubjectsList(List<int> variant)
        {
            List<int> rtrnList = new List<int>();
            foreach (int variantCode in variant)
            {
                // Union keeps each subject code once across all listed variants.
                rtrnList = rtrnList.Union(records.Where(r => r.VariantCode == variantCode).Select(r => r.SubjectCode).Distinct()).ToList();
            }

            return rtrnList;
        }

        /// <summary>
        /// Метод выполняет полечение списка вариантов
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="region"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public List<int> GetVariantList(int subject, int region, DateTime date)
        {
            List<int> rtrnList = new List<int>();

            // Returns distinct variant codes, in first-seen order, for the subject, region and
            // calendar day.
            foreach (ICsv record in records.Where(r => r.ExamDate.Date == date.Date && r.SubjectCode == subject && r.RegionCode == region))
            {
                if (!rtrnList.Contains(record.VariantCode))
                {
                    rtrnList.Add(record.VariantCode);
                }
            }

            return rtrnList;
        }

        /// <summary>
        /// Метод выполняет получение списка регионов
        /// </summary>
        /// <returns></returns>
        public List<int> GetRegions()
        {
            // Returns the distinct region codes of all records in ascending order.
            return records.GroupBy(r => r.RegionCode).OrderBy(r => r.Key).Select(r => r.Key).ToList();
        }

        /// <summary>
        /// Метод, полуечение списка КИМов для варианта
        /// </summary>
        /// <param name="variant"></param>
        /// <param name="region"></param>
        /// <returns></returns>
        public List<KimToVariant> GetKimToVariant(int variant, int region)
        {
            // Produces one pair per matching row. EKimAES.Encript collects these for each variant
            // of a KIM.
            return records.Where(r => r.VariantCode == variant && r.RegionCode == region).Select(r => new KimToVariant() { VariantCode = r.VariantCode, KimNo = r.KimNo }).ToList();
        }

        /// <summary>
        /// Метод выдает список файлов, схема которых соответствует формату CSV
        /// </summary>
        /// <returns></returns>
        public List<string> GetFilesList()
        {
            // Returns the list built by the last Load itself, not a copy.
            return filesNames;
        }

        /// <summary>
        /// Метод выполняет проверку корректности КИМ номеров
        /// </summary>
        /// <returns></returns>
        public List<string> CheckKimNombers() 
        {
            List<string> rtrnList = new List<string>();
            foreach (ICsv record in records)
            {
                if (!CheckCRC(record.KimNo))
                {
                    rtrnList.Add("Ошибка неверный номер КИМ: " + record.KimNo + "\r\n");
                }
            }

            return rtrnList;
        }

        /// <summary>
        /// Метод возвращает тип тестирования
        /// </summary>
        /// <returns></returns>
        public List<int> GetTestType()
        {
            // In this class it always returns an empty list.
            return new List<int>();
        }

        public string GetAnyForDateSubjectVariant(DateTime examDate, int subjectCode, int variantCode)
        {
            // Needs an exact DateTime match, including the time of day, unlike the date-based
            // queries above. An empty string means a matching row exists.
            if (!records.Where(r => r.ExamDate == examDate && r.SubjectCode == subjectCode && r.VariantCode == variantCode).Any())
            {
                return $"В связках не найден соответствующий код варианта {variantCode} или дата экхзамена {examDate} или код предмета {subjectCode}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Treats the last digit of a KIM number as a weighted check digit over the seven digits
        /// before it. Digits are taken from the right, with n[0] as the units digit. Odd positions
        /// get weight 3 and even ones weight 1, and the check digit must raise the sum to the next
        /// multiple of ten. For example, 1234565 gives 5+3+1+3*(6+4+2+0)=45; the next multiple is
        /// 50, so n[0] must be 5 and the number passes, while 1234567 fails. Non-numeric input
        /// returns false.
        /// </summary>
        public bool CheckCRC(string kimNo)
        {
            int[] n = new int[8];
            if (!int.TryParse(kimNo, out int number))
            {
                return false;
            }
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = (int)Math.Truncate((number / Math.Pow(10, i)) % 10);
            }
            int sum = n[2] + n[4] + n[6] + 3 * (n[1] + n[3] + n[5] + n[7]);

            // Counts up to the next multiple of ten. A sum already divisible by ten needs check
            // digit 0.
            int c = sum;

            while (c % 10 > 0)
            {
                c++;
            }
            return n[0] == c - sum;
        }
    }
}
