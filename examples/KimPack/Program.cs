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
            int region = int.Parse(args[2]);
            string xmlPath = Path.GetFullPath(args[1]);

            CsvList bindings = new CsvList();
            int errors = Print("bindings", bindings.Load(args[0]));
            KimUtils.Kim.Kim kim = new KimUtils.Kim.Kim();
            errors += Print("paper", kim.Load(xmlPath));
            errors += Print("paper files", kim.CheckKimFiles());

            Variant variant = new Variant();
            errors += Print("conversion", KimToEKim.convertToEKim(kim, ref variant, Path.GetDirectoryName(xmlPath)));
            EKimAES pack = new EKimAES();
            errors += Print("encryption", pack.Encript(new EKim(new List<Variant> { variant }), bindings, region, kim.Variant.SubjectCode.ToString()));
            string packPath = Path.ChangeExtension(xmlPath, ".pack");
            errors += Print("saving", pack.Save(packPath));

            EKimAES loaded = new EKimAES(pack.privateKey);
            errors += Print("loading", loaded.Load(packPath));
            EKim paper = new EKim();
            errors += Print("decryption", loaded.Decrypt(ref paper));
            Console.WriteLine("pack: " + packPath);
            Console.WriteLine("variants: " + paper);
            Console.WriteLine("KIM numbers of region " + region + ": " + string.Join(", ", loaded.kimAes.KimToVariant.Select(r => r.KimNo)));
            return errors == 0 ? 0 : 1;
        }

        private static int Print(string step, List<string> errors)
        {
            foreach (string error in errors)
            {
                Console.WriteLine(step + ": " + error.Trim());
            }
            return errors.Count;
        }
    }
}
