/*
 * Runs the pack cycle from the command line. It takes a bindings folder, a variant XML file and a
 * region number, prints the configuration, and loads the bindings and the paper. It converts the
 * paper to an electronic variant, encrypts it for the region, and saves a .pack file beside the
 * XML. It then reloads that file with the pack's private key and decrypts it. The exit code is 2
 * on bad usage, 1 when a step fails or any binding row was refused, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KimUtils;
using KimUtils.Aes;
using KimUtils.Csv;
using KimUtils.eKim;

namespace KimPack
{
    /// <summary>
    /// Loads CSV bindings and a paper's XML, builds the electronic paper, encrypts it for one
    /// region, saves the pack beside the XML, then loads and decrypts it again.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: KimPack.exe <CSV bindings folder> <variant XML file> <region>");
                return 2;
            }
            Console.WriteLine("configuration: mode {0}, project {1} ({2}), version {3}, release {4}", BellaRix.Configuration.Mode,
                BellaRix.Configuration.LibProjectCode, BellaRix.Configuration.ProjectType, BellaRix.Configuration.ProjectVersion, BellaRix.Configuration.ReleaseVersion);
            // int.Parse throws on a non-numeric region, before any file is touched.
            int region = int.Parse(args[2]);
            string xmlPath = Path.GetFullPath(args[1]);

            CsvList bindings = new CsvList();
            // Refused binding rows are printed but do not stop the run; they only change the exit
            // code at the end.
            bool rowsRefused = Failed("bindings", bindings.Load(args[0]));
            KimUtils.Kim.Kim kim = new KimUtils.Kim.Kim();
            // Errors from loading and checking the paper are printed, but their flags are not
            // used, so conversion still runs.
            Failed("paper", kim.Load(xmlPath));
            Failed("paper files", kim.CheckKimFiles());

            Variant variant = new Variant();
            EKimAES pack = new EKimAES();
            // The pack goes beside the XML: for example, .../papers/101.xml gives
            // .../papers/101.pack.
            string packPath = Path.ChangeExtension(xmlPath, ".pack");
            // The || chain stops at the first step that reports errors, so encryption needs a
            // converted variant and saving needs a filled pack. The subject code is passed as the
            // fourth argument, which the tests read back as SubjectName.
            if (Failed("conversion", KimToEKim.convertToEKim(kim, ref variant, Path.GetDirectoryName(xmlPath)))
                || Failed("encryption", pack.Encript(new EKim(new List<Variant> { variant }), bindings, region, kim.Variant.SubjectCode.ToString()))
                || Failed("saving", pack.Save(packPath)))
            {
                return 1;
            }

            // A new instance built from the first pack's private key reads the saved file, as the
            // AES test does.
            EKimAES loaded = new EKimAES(pack.privateKey);
            EKim paper = new EKim();
            if (Failed("loading", loaded.Load(packPath)) || Failed("decryption", loaded.Decrypt(ref paper)))
            {
                return 1;
            }
            Console.WriteLine("pack: " + packPath);
            Console.WriteLine("variants: " + paper);
            // Lists the KIM numbers that encryption kept for this region's variant.
            Console.WriteLine("KIM numbers of region " + region + ": " + string.Join(", ", loaded.kimAes.KimToVariant.Select(r => r.KimNo)));
            return rowsRefused ? 1 : 0;
        }

        /// <summary>
        /// Prints each error with its step name and returns true when the list has any entries, so
        /// an empty list counts as success.
        /// </summary>
        private static bool Failed(string step, List<string> errors)
        {
            foreach (string error in errors)
            {
                Console.WriteLine(step + ": " + error.Trim());
            }
            return errors.Count > 0;
        }
    }
}
