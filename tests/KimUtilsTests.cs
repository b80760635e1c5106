/*
 * xUnit tests for KimUtils. They cover CSV bindings, printing-house orders, paper XML, the paper
 * library, electronic papers, AES and RSA packs, and the serializers. Each test makes its own
 * files in fresh folders through Files, and two helpers build the shared bindings and
 * electronic-paper fixtures. Many asserts pin exact error texts, counts and result order, so
 * changing a message or a sort order in KimUtils breaks them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KimUtils;
using KimUtils.Aes;
using KimUtils.Csv;
using KimUtils.eKim;
using KimUtils.Kim;
using KimUtils.Rsa;
using Xunit;

namespace Tests
{
    public class KimUtilsTests
    {
        /// <summary>
        /// Matches "20260520" in the binding rows and "2026.05.20" in the paper and order XML, so
        /// queries by Day find them.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 20);

        /// <summary>
        /// Three valid ten-field rows. By the asserts, the fourth field is the KIM number, the
        /// ninth ("0101") becomes variant 101, and the last is region 77.
        /// </summary>
        private const string Bindings =
            "1;01;20260520;10001004;B1;;;;0101;77\n" +
            "1;01;20260520;10001011;B2;;;;0101;77\n" +
            "1;01;20260520;10001028;B3;;;;0102;77\n";

        /// <summary>
        /// Only the first row is kept. The second repeats KIM 10001004, the third fails the check
        /// digit, the fourth has 3 fields instead of 10, the fifth has a dashed date, and the last
        /// has a letter in its KIM number. That gives five errors and one extra record.
        /// </summary>
        private const string MoreBindings =
            "1;01;20260520;10001035;B4;;;;0101;50\n" +
            "1;01;20260520;10001004;B5;;;;0101;50\n" +
            "1;01;20260520;10001009;B6;;;;0101;77\n" +
            "1;01;20260520\n" +
            "1;01;2026-05-20;10001042;B7;;;;0101;77\n" +
            "1;01;20260520;1000X004;B8;;;;0101;77\n";

        /// <summary>
        /// The second file sits in a subfolder, so a Load that finds both files shows it walks the
        /// folder tree.
        /// </summary>
        private static CsvList LoadBindings(out List<string> errors)
        {
            string folder = Files.NewFolder();
            Files.Write(folder, "a.csv", Bindings);
            Files.Write(folder, "sub/b.csv", MoreBindings);
            CsvList csv = new CsvList();
            errors = csv.Load(folder);
            return csv;
        }

        /// <summary>
        /// Loads the sample paper and converts it, asserting that both steps report no errors. The
        /// XML's folder is passed as the base for the PDF and WAV files.
        /// </summary>
        private static EKim Electronic(out KimUtils.Kim.Kim kim)
        {
            string xml = Files.Paper(Files.NewFolder());
            kim = new KimUtils.Kim.Kim();
            Assert.Empty(kim.Load(xml));
            KimUtils.eKim.Variant variant = new KimUtils.eKim.Variant();
            Assert.Empty(KimToEKim.convertToEKim(kim, ref variant, Path.GetDirectoryName(xml)));
            return new EKim(new List<KimUtils.eKim.Variant> { variant });
        }

        [Fact]
        public void CsvBindings_LoadFolderTree_KeepGoodRows_ReportBadOnes_AndAnswerQueries()
        {
            CsvList csv = LoadBindings(out List<string> errors);

            // There are 4 records: the three rows of Bindings plus the one accepted row of
            // MoreBindings.
            Assert.Equal(4, csv.GetRecordsCount());
            Assert.Equal(5, errors.Count);
            Assert.Contains(errors, e => e.Contains("10001004") && e.Contains("дублируется"));
            Assert.Contains(errors, e => e.Contains("10001009") && e.Contains("контрольной суммы"));
            Assert.Contains(errors, e => e.Contains("(3 ожидалось 10)"));
            Assert.Contains(errors, e => e.Contains("1000X004") && e.Contains("контрольной суммы"));
            Assert.Contains(errors, e => e.Contains("2026-05-20") && e.Contains("Неверное значение полей"));
            // GetRegions returns 50 then 77, while GetRegionsList below returns 77 then 50; both
            // orders are pinned.
            Assert.Equal(new[] { 50, 77 }, csv.GetRegions());
            // Both variants come from Bindings; the region-50 rows do not affect region 77.
            Assert.Equal(new[] { 101, 102 }, csv.GetVariantList(1, 77, Day));
            Assert.Equal(new[] { Day }, csv.GetDatesToSubjectList(1, 77));
            Assert.Equal(new[] { 1 }, csv.GetSubjectsList(new List<int> { 102 }));
            Assert.Equal(new[] { Day }, csv.GetDatesList(new List<int> { 101, 102 }));
            Assert.Equal(new[] { 77, 50 }, csv.GetRegionsList(new List<DateTime> { Day }, new List<int> { 1 }));
            // 10001028 is left out because its variant is 102.
            Assert.Equal(new[] { "10001004", "10001011" }, csv.GetKimToVariant(101, 77).Select(r => r.KimNo));
            // An empty string means the variant exists for that date and subject; a missing
            // variant gives a message containing its code.
            Assert.Equal(string.Empty, csv.GetAnyForDateSubjectVariant(Day, 1, 102));
            Assert.Contains("999", csv.GetAnyForDateSubjectVariant(Day, 1, 999));
            // Rows that fail the check digit were refused on load, so the kept records all pass.
            Assert.Empty(csv.CheckKimNombers());
            Assert.Equal(2, csv.GetFilesList().Count);
        }

        [Fact]
        public void CsvBindings_CheckDigit_AndEmptyFolder()
        {
            CsvList csv = new CsvList();
            Assert.True(csv.CheckCRC("10001028"));
            Assert.False(csv.CheckCRC("10001029"));
            Assert.Equal(new[] { "Не найдено ни одного CSV файла" }, csv.Load(Files.NewFolder()));
            // Adding straight to records skips Load's checks, so CheckKimNombers is what flags
            // this bad number.
            csv.records.Add(new Csv { KimNo = "10001029" });
            Assert.Single(csv.CheckKimNombers());
        }

        [Fact]
        public void CsvBindings_SaveCreatesFolder_AndWritesRowsThatLoadBack()
        {
            CsvList csv = LoadBindings(out _);
            // The target folder does not exist yet, so Save must create it.
            string folder = Path.Combine(Files.NewFolder(), "new");

            Assert.Empty(csv.Save(Path.Combine(folder, "all.csv")));
            CsvList again = new CsvList();
            Assert.Empty(again.Load(folder));
            // Compares five fields row by row, so saving must keep both the values and the row
            // order.
            Assert.Equal(csv.records.Select(r => r.KimNo + r.VariantCode + r.RegionCode + r.ExamDate + r.BarCode),
                again.records.Select(r => r.KimNo + r.VariantCode + r.RegionCode + r.ExamDate + r.BarCode));
        }

        /// <summary>
        /// Builds an order with one exam for subject 1 on Day in region 77; sets is placed inside
        /// that region.
        /// </summary>
        private static string Order(int testType, string sets) =>
            "<Order PressOrderID=\"7\" TestTypeCode=\"" + testType + "\"><ExamTechnologyCode code=\"1\">" +
            "<Exam SubjectCode=\"1\" ExamDate=\"2026.05.20\" SubjectName=\"S\"><regions><region code=\"77\" name=\"R\">" +
            sets + "</region></regions></Exam></ExamTechnologyCode></Order>";

        [Fact]
        public void PrintingHouseOrders_Load_CheckNumbers_AndCarryBlanks()
        {
            string folder = Files.NewFolder();
            // Variant 101's set lists its blanks out of NumInSet order, 10001009 fails the check
            // digit, and one set has an empty number. The Replace adds a second exam, for subject
            // 2 with variant 201.
            Files.Write(folder, "order.xml", Order(6,
                "<Set Number=\"10001004\" Variant=\"101\"><Blank NumInSet=\"2\" Number=\"b2\"/><Blank NumInSet=\"1\" Number=\"b1\"/></Set>" +
                "<Set Number=\"10001009\" Variant=\"102\"/><Set Number=\"\" Variant=\"102\"/>").Replace("</ExamTechnologyCode>",
                "<Exam SubjectCode=\"2\" ExamDate=\"2026.05.20\"><regions><region code=\"77\"><Set Number=\"10001035\" Variant=\"201\"/></region></regions></Exam></ExamTechnologyCode>"));
            // A second order in a subfolder with another test type and no sets.
            Files.Write(folder, "sub/other.xml", Order(9, ""));
            typographyCypher orders = new typographyCypher();

            List<string> errors = orders.Load(folder);

            Assert.Equal(2, orders.GetRecordsCount());
            Assert.Contains("Ошибка неверный номер КИМ: 10001009", errors);
            Assert.Contains("Ошибка неверный номер КИМ: ", errors);
            Assert.Contains("Неизвестный TestTypeCode", errors);
            KimToVariant kim = Assert.Single(orders.GetKimToVariant(101, 77));
            Assert.Equal("10001004", kim.KimNo);
            // Blanks keep their file order, not NumInSet order.
            Assert.Equal(new[] { "b2", "b1" }, kim.Blanks.Select(b => b.Number));
            Assert.Equal(new[] { 77 }, orders.GetRegions());
            // Variant 102 is listed even though both of its sets were refused.
            Assert.Equal(new[] { 101, 102 }, orders.GetVariantList(1, 77, Day));
            Assert.Equal(new[] { Day }, orders.GetDatesToSubjectList(1, 77));
            Assert.Equal(new[] { 1 }, orders.GetSubjectsList(new List<int> { 102 }));
            Assert.Equal(string.Empty, orders.GetAnyForDateSubjectVariant(Day, 1, 101));
            Assert.Contains("999", orders.GetAnyForDateSubjectVariant(Day, 1, 999));
            // 201 belongs to subject 2, so asking for it under subject 1 gives a message naming
            // it.
            Assert.Contains("201", orders.GetAnyForDateSubjectVariant(Day, 1, 201));
            Assert.Equal(new[] { 6, 9 }, orders.GetTestType().OrderBy(t => t));

            string saved = Path.Combine(folder, "saved.order");
            orders.Save(saved);
            // The saved file must deserialize as an Order with the same test type.
            Assert.Equal(orders.Order.TestTypeCode, XmlSerializeHelper.Deserialize<Order>(saved).TestTypeCode);
            string second = Files.NewFolder();
            Files.Write(second, "order.xml", Order(6, ""));
            string broken = Files.Write(second, "sub/broken.xml", "<Order");
            // A broken XML file gives exactly one error, naming that file, while the valid order
            // beside it gives none.
            Assert.Equal(new[] { "Ошибка чтения файла " + broken }, new typographyCypher().Load(second));
        }

        [Fact]
        public void Paper_LoadSave_FileList_CheckFiles_AndReplace()
        {
            string folder = Files.NewFolder();
            string xml = Files.Paper(folder);
            KimUtils.Kim.Kim kim = new KimUtils.Kim.Kim();

            Assert.Empty(kim.Load(xml));
            Assert.Equal(101, kim.Variant.VariantCode);
            Assert.Equal(Day, kim.Variant.ExamDate);
            // The answer's Duration attribute "3" loads as three minutes.
            Assert.Equal(TimeSpan.FromMinutes(3), kim.Variant.Tasks[0].Preparations[0].Answers[0].Duration);
            // Lists the PDF first, then the preparation and answer WAVs, each named once.
            Assert.Equal(new[] { "101.pdf", "prep1.wav", "ans1.wav" }, kim.GetKimFileList());
            Assert.Empty(kim.CheckKimFiles());

            string copy = Path.Combine(folder, "copy.xml");
            Assert.Empty(kim.Save(copy));
            // kimXML must read and write the file that Kim saved.
            kimUtils.Kim.kimXML xmlCopy = new kimUtils.Kim.kimXML();
            Assert.Empty(xmlCopy.Load(copy));
            Assert.Equal("Reading", xmlCopy.Variant.Tasks[0].Label);
            Assert.Empty(xmlCopy.Save(copy));

            string used = Path.GetFullPath(Path.Combine(folder, "used"));
            // ReplaceKim puts the XML and its three files into the new folder.
            Assert.Empty(kim.ReplaceKim(used));
            Assert.Equal(new[] { "101.pdf", "101.xml", "ans1.wav", "prep1.wav" },
                Directory.GetFiles(used).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            // Afterwards all three referenced files are missing from the source folder, so they
            // were moved, not copied.
            Assert.Equal(3, kim.CheckKimFiles().Count);
            Assert.Single(kim.Load(Path.Combine(folder, "none.xml")));

            string shared = Files.Paper(Files.NewFolder());
            // Here the answer reuses the preparation's WAV, so one file is referenced twice.
            File.WriteAllText(shared, Files.PaperXml.Replace("ans1.wav", "prep1.wav"));
            kim.Load(shared);
            Assert.Empty(kim.ReplaceKim(used + "2"));
            // ReplaceKim still succeeds and removes the source XML.
            Assert.False(File.Exists(shared));
        }

        [Fact]
        public void PaperLibrary_ScansXmlFiles_SavesAndLoadsItsList()
        {
            string folder = Files.NewFolder();
            Files.Paper(Path.Combine(folder, "a"));
            // A second paper with variant 102 and subject 2 in another subfolder, next to a broken
            // XML.
            Files.Write(folder, "b/102.xml", Files.PaperXml.Replace("\"101\"", "\"102\"").Replace("SubjectCode=\"1\"", "SubjectCode=\"2\""));
            Files.Write(folder, "b/broken.xml", "<Variant");
            KimList library = new KimList();

            // The broken XML causes no error and is simply left out, leaving two records.
            Assert.Empty(library.UpdateKimRecordsFromXMLLibrary(folder));

            Assert.Equal(2, library.records.Count);
            Assert.Equal(new[] { Day }, library.GetDatesList());
            Assert.Equal(new[] { 1, 2 }, library.GetSubjectList().OrderBy(s => s));
            Assert.Equal(new[] { 102 }, library.GetVariantList(2, Day));
            library.Save(folder);
            // Saving and loading the list keeps the papers' paths in the same order.
            Assert.Equal(library.records.Select(r => r.KimPath), library.Load(folder).Select(r => r.KimPath));
            Assert.Equal(new[] { "Не найдено ни одного kim файла" }, new KimList().UpdateKimRecordsFromXMLLibrary(Files.NewFolder()));
        }

        [Fact]
        public void ElectronicPaper_CarriesFileBytes_SavesLoads_AndRemovesVariant()
        {
            EKim ekim = Electronic(out _);
            KimUtils.eKim.Variant variant = ekim.Variant[0];
            // The electronic variant carries the raw bytes of the PDF and WAV files, not their
            // paths.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(variant.PdfFile));
            Assert.Equal("answer", System.Text.Encoding.ASCII.GetString(variant.Tasks[0].Preparations[0].Answers[0].AudioFile));
            Assert.Equal("prep", System.Text.Encoding.ASCII.GetString(variant.Tasks[0].Preparations[0].AudioFile));
            // The preparation's Duration "1.5" becomes 1500.
            Assert.Equal(1500, variant.Tasks[0].Preparations[0].Duration);

            ekim.Variant.Add(new KimUtils.eKim.Variant { VariantCode = 102 });
            // ToString joins the variant codes with ", ".
            Assert.Equal("101, 102", ekim.ToString());
            string path = Path.Combine(Files.NewFolder(), "paper.ekim");
            Assert.Empty(ekim.Save(path));
            EKim loaded = new EKim();
            Assert.Empty(loaded.Load(path));
            // Compares audio bytes to show that they survive a save and load.
            Assert.Equal(variant.Tasks[0].Preparations[0].AudioFile, loaded.Variant[0].Tasks[0].Preparations[0].AudioFile);
            loaded.RemoveVariant(101);
            Assert.Equal("102", loaded.ToString());
        }

        [Fact]
        public void ElectronicPaper_ReportsMissingFile()
        {
            string folder = Files.NewFolder();
            KimUtils.Kim.Kim kim = new KimUtils.Kim.Kim();
            kim.Load(Files.Paper(folder));
            File.Delete(Path.Combine(folder, "ans1.wav"));
            KimUtils.eKim.Variant variant = new KimUtils.eKim.Variant();

            // With only the answer WAV missing, conversion gives exactly one error, naming it.
            Assert.Contains("ans1.wav", Assert.Single(KimToEKim.convertToEKim(kim, ref variant, folder)));
            File.Delete(Path.Combine(folder, "101.pdf"));
            // With the PDF also gone, there is still exactly one error, and it names the PDF.
            Assert.Contains("101.pdf", Assert.Single(KimToEKim.convertToEKim(kim, ref variant, folder)));
        }

        [Fact]
        public void AesPack_EncryptSaveLoadDecrypt_KeepsRegionKims()
        {
            EKim ekim = Electronic(out _);
            CsvList csv = LoadBindings(out _);
            EKimAES pack = new EKimAES();

            Assert.Empty(pack.Encript(ekim, csv, 77, "Subject"));
            // Only the region-77 KIMs of variant 101 are kept: 10001028 has variant 102, and the
            // other KIMs belong to region 50.
            Assert.Equal(new[] { "10001004", "10001011" }, pack.kimAes.KimToVariant.Select(r => r.KimNo));
            string path = Path.Combine(Files.NewFolder(), "p.pack");
            Assert.Empty(pack.Save(path));

            EKimAES loaded = new EKimAES(pack.privateKey);
            Assert.Empty(loaded.Load(path));
            EKim paper = new EKim();
            Assert.Empty(loaded.Decrypt(ref paper));
            Assert.Equal("101", paper.ToString());
            Assert.Equal(ekim.Variant[0].PdfFile, paper.Variant[0].PdfFile);
            // The fourth Encript argument is kept as SubjectName.
            Assert.Equal("Subject", loaded.kimAes.SubjectName);

            loaded.kimAes.Region = 50;
            // Changing the region after loading makes Decrypt fail its checksum, so the region is
            // covered by that check.
            Assert.Equal(new[] { "Не верная контрольная сумма." }, loaded.Decrypt(ref paper));

            AesHelper aes = new AesHelper();
            aes.GenerateKey();
            // A bare AesHelper with a generated key must return the same bytes after encrypting
            // and decrypting.
            Assert.Equal(new byte[] { 1, 2, 3 }, aes.Decrypt(aes.Encrypt(new byte[] { 1, 2, 3 })));
        }

        [Fact]
        public void AesPack_ReportsBadArguments_AndBadFiles()
        {
            EKimAES pack = new EKimAES();
            // Null paper and null bindings give three errors together.
            Assert.Equal(3, pack.Encript(null, null, 0, "S").Count);
            Assert.Single(pack.Encript(new EKim(), new CsvList(), 93, "S"));
            // A valid paper with empty bindings has no KIMs for its variant, so encryption is
            // refused.
            Assert.Equal(new[] { "Нет вариантов для КИМ" }, pack.Encript(Electronic(out _), new CsvList(), 77, "S"));
            EKim none = null;
            Assert.Single(pack.Decrypt(ref none));

            string folder = Files.NewFolder();
            Assert.Single(pack.Load(Path.Combine(folder, "none.pack")));
            // Both a missing file and an empty file give exactly one load error.
            Assert.Single(pack.Load(Files.Write(folder, "empty.pack", "")));
        }

        [Fact]
        public void RsaPaper_EncryptSaveLoadDecrypt_AndRefusesTampering()
        {
            EKim ekim = Electronic(out _);
            EKimRSA paper = new EKimRSA();

            // The RSA Encript takes no subject argument.
            Assert.Empty(paper.Encript(ekim, LoadBindings(out _), 77));
            string path = Path.Combine(Files.NewFolder(), "p.rsa");
            Assert.Empty(paper.Save(path));
            EKimRSA loaded = new EKimRSA { PrivateKey = paper.PrivateKey };
            Assert.Empty(loaded.Load(path));
            Assert.Equal(2, loaded.kimRsa.KimToVariant.Count);
            EKim back = new EKim();
            Assert.Empty(loaded.Decript(ref back));
            Assert.Equal(ekim.Variant[0].PdfFile, back.Variant[0].PdfFile);

            loaded.kimRsa.SubjectCode = 9;
            // Changing SubjectCode after loading makes decryption fail its checksum.
            Assert.Equal(new[] { "Не верная контрольная сумма." }, loaded.Decript(ref back));
            Assert.Equal(2, new EKimRSA().Encript(null, null, 77).Count);

            RsaHelper rsa = new RsaHelper();
            // Round trips data of two different lengths through RsaHelper.
            foreach (int length in new[] { 300, 224 })
            {
                byte[] data = Enumerable.Range(0, length).Select(b => (byte)b).ToArray();
                Assert.Equal(data, rsa.Decript(rsa.Encript(data)));
            }
        }

        [Fact]
        public void Serializers_RoundTrip_AndRefuseUnmarkedOrForeignTypes()
        {
            KimRecord record = new KimRecord { KimPath = "p", VariantCode = 5, ExamDate = Day };
            Assert.Equal("p", BinarySerializeHelper.Deserialize<KimRecord>(BinarySerializeHelper.Serialize(record)).KimPath);
            // Serializing null gives null instead of throwing.
            Assert.Null(BinarySerializeHelper.Serialize(null));
            Blank blank = new Blank { NumInSet = 3, Number = "n" };
            Assert.Equal(3, ProtoBufSerializeHelper.Deserialize<Blank>(ProtoBufSerializeHelper.Serialize(blank)).NumInSet);
            Assert.Equal("n", XmlSerializeHelper.Deserialize<Blank>(XmlSerializeHelper.Serialize(blank)).Number);

            Assert.Equal(5, record.Serializer().Deserializer<KimRecord>().VariantCode);
            // An empty byte array deserializes to null.
            Assert.Null(new byte[0].Deserializer<KimRecord>());
            string file = Path.Combine(Files.NewFolder(), "r.gz");
            PureSerializer.SaveFile(file, record);
            Assert.Equal(Day, PureSerializer.LoadFile<KimRecord>(file).ExamDate);
            // typographyCypher cannot go through Serializer or PureSerializer.SaveFile; both throw
            // ApplicationException, as does loading a missing file.
            Assert.Throws<ApplicationException>(() => new typographyCypher().Serializer());
            Assert.Throws<ApplicationException>(() => PureSerializer.SaveFile(file, new typographyCypher()));
            Assert.Throws<ApplicationException>(() => PureSerializer.LoadFile<KimRecord>(file + ".none"));

            PureSerializer.SaveFile(file, new Version(1, 2));
            // A file holding a Version loads as ApplicationException from PureSerializer, while
            // BinarySerializeHelper throws SerializationException for the same kind of value.
            Assert.Throws<ApplicationException>(() => PureSerializer.LoadFile<object>(file));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => BinarySerializeHelper.Deserialize<object>(BinarySerializeHelper.Serialize(new Version(1, 2))));
        }
    }
}
