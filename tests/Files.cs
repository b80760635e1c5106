using System;
using System.IO;

namespace Tests
{
    /// <summary>Input files that the tests make for themselves.</summary>
    internal static class Files
    {
        public const string PaperXml =
            "<Variant SubjectCode=\"1\" VariantCode=\"101\" ExamDate=\"2026.05.20\">" +
            "<Task Number=\"1\" Label=\"Reading\" Type=\"simple\">" +
            "<Preparation Number=\"1\" PDFPageNumber=\"2\" WavFile=\"prep1.wav\" Duration=\"1.5\">" +
            "<Answer Number=\"1\" PDFPageNumber=\"3\" WavFile=\"ans1.wav\" Duration=\"3\" />" +
            "</Preparation></Task></Variant>";

        /// <summary>A new folder under the working folder, named by a relative path.</summary>
        public static string NewFolder()
        {
            string path = "work-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Write(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Variant 101's XML with its PDF and WAV files beside it; returns the XML's full path,
        /// since under Mono MONO_IOMAP maps the backslashes of the paper's paths in full paths only.
        /// </summary>
        public static string Paper(string folder)
        {
            Write(folder, "101.pdf", "%PDF");
            Write(folder, "prep1.wav", "prep");
            Write(folder, "ans1.wav", "answer");
            return Path.GetFullPath(Write(folder, "101.xml", PaperXml));
        }
    }
}
