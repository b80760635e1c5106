/*
 * Kim wraps one Variant read from a Kim XML file and manages the files that the XML refers to.
 * Load deserializes the XML and remembers its path. GetKimFileList turns the Variant into file
 * names: the variant's PDF and every preparation and answer sound file. CheckKimFiles looks for
 * those names next to the XML file. ReplaceKim moves them, and then the XML itself, into another
 * folder. Load must run before CheckKimFiles or ReplaceKim, because only Load sets the source
 * path. Every operation reports problems as a list of messages, and an empty list means success.
 */
using KimUtils.Kim.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using KimUtils.Kim;

namespace KimUtils.Kim
{
    public class Kim : IKim, IDisposable
    {
        public Variant Variant { get; set; }

        /// <summary>
        /// Set only by Load. CheckKimFiles and ReplaceKim resolve every listed file name against
        /// this file's directory.
        /// </summary>
        private string sourcePath { get; set; }

        public Kim()
        {
            Variant = new Variant();
        }
        public Kim(Variant variant)
        {
            Variant = variant;
        }
        /// <summary>
        /// The order is the PDF first, then for each task and each preparation the preparation's
        /// sound file followed by its answers' files. Null names are skipped and repeats are kept.
        /// Variant 101 with one preparation "a.wav" and answers "b.wav" and null gives ["101.pdf",
        /// "a.wav", "b.wav"].
        /// </summary>
        public List<string> GetKimFileList()
        {
            List<string> fileList = new List<string>();

            fileList.Add(Variant.VariantCode.ToString() + ".pdf");
            foreach(var tt in Variant.Tasks)
            {
                foreach(var pr in tt.Preparations)
                {
                    if (pr.WavFile != null)
                    {
                        fileList.Add(pr.WavFile);
                    }
                    foreach (var an in pr.Answers)
                    {
                        if (an.WavFile != null)
                        {
                            fileList.Add(an.WavFile);
                        }
                    }
                }

            }
            return fileList;
        }
        /// <summary>
        /// Returns one message per listed name that is missing from the XML file's folder. A name
        /// listed twice is reported twice.
        /// </summary>
        public List<string> CheckKimFiles()
        {
            List<string> result = new List<string>();
            List<string> fileList = GetKimFileList();
            foreach (string s in fileList)
            {
                string filePath = System.IO.Path.GetDirectoryName(sourcePath) + "\\" + s;
                if (!File.Exists(filePath))
                {
                    result.Add($"Не хватает файла: {filePath}");
                }
            }
            return result;
        }

        /// <summary>
        /// Stops at the first missing file or failed move and returns that single message. Files
        /// already moved stay in the target folder.
        /// </summary>
        public List<string> ReplaceKim(string targetPath)
        {
            if (targetPath == null)
            {
                return new List<string> { "Не указан путь сохранения использованных КИМ." };
            }
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            // Distinct is needed because the same sound file can be listed more than once. After
            // its first move, a second lookup would find it missing and abort the whole transfer.
            List<string> fileList = GetKimFileList().Distinct().ToList();
            foreach (string s in fileList)
            {
                string filePath = System.IO.Path.GetDirectoryName(sourcePath) + "\\" + s;
                if (!File.Exists(filePath))
                {
                    return new List<string> { $"Файл {filePath} не найден." };
                }
                try
                {
                    File.Move(filePath, targetPath + "\\" + s);
                }
                catch (Exception e)
                {
                    return new List<string> { filePath + "\r\n" + e.Message };
                }
            }
            // The XML is moved last, only after every file it refers to has been moved.
            try
            {
                File.Move(sourcePath, targetPath + "\\" + System.IO.Path.GetFileName(sourcePath));
            }
            catch (Exception e)
            {
                return new List<string> { e.Message };
            }
            return new List<string>();
        }
        /// <summary>
        /// Writes the XML form of Variant to the given path. The source path used by CheckKimFiles
        /// and ReplaceKim is left unchanged.
        /// </summary>
        public List<string> Save(string path)
        {
            try
            {
                using (FileStream fs = File.Create(path))
                {
                    var buffer = XmlSerializeHelper.Serialize(Variant);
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

        public List<string> Load(string path)
        {
            // Assigned before any check, so even a load that fails changes the folder that later
            // calls search.
            sourcePath = path;
            List<string> result = new List<string>();
            try
            {
                if (!File.Exists(path))
                {
                    result.Add($"Файл {path} не найденн");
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
                    Variant = XmlSerializeHelper.Deserialize<Variant>(buffer);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                result.Add("ОШИБКА: Чтение файл КИМ " + path + ". " + e.Message);
                return result;
            }
            return result;
        }


        public void Dispose()
        {
        }
    }
}
