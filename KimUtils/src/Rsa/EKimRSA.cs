/*
 * EKimRSA packs an EKim for one region into an encrypted KimRSA. Encript matches the package's
 * variant codes against CSV rows for that region to list Kim numbers per variant, and makes a
 * fresh RSA key pair. It encrypts the binary-serialized EKim in chunks and stores a SHA1 checksum
 * as CRC. Save and Load move only kimRsa through protobuf; the key pair lives only in the
 * PublicKey and PrivateKey properties. Decript checks the CRC, then decrypts with PrivateKey, so
 * it needs the private key from the Encript run that produced the data.
 */
using KimUtils.Csv;
using KimUtils.eKim;
using KimUtils.Sha1;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace KimUtils.Rsa
{
    [ProtoContract]
    public class EKimRSA : IeKimRSA, IDisposable
    {
        /// <summary>
        /// The payload that Save writes and Load replaces. Encript builds a new one on every call.
        /// </summary>
        [ProtoMember(1)]
        public KimRSA kimRsa { get; set; }
        /// <summary>
        /// Set only by Encript, from the key pair it generates.
        /// </summary>
        [ProtoMember(2)]
        public byte[] PublicKey { get; private set; }
        /// <summary>
        /// Decript imports this key. It must hold the private key from the Encript call that
        /// produced encriptedData.
        /// </summary>
        [ProtoMember(3)]
        public byte[] PrivateKey { get; set; }

        public EKimRSA()
        {
            kimRsa = new KimRSA();
        }
        public EKimRSA(KimRSA variant)
        {
            kimRsa = variant;
        }
        /// <summary>
        /// Declared with new, so it hides object.ToString only when called through an EKimRSA-typed
        /// reference.
        /// </summary>
        public new string ToString()
        {
            return String.Empty;
        }
        /// <summary>
        /// Сохранить как ProtoBuff
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string> Save(string path)
        {
            List<string> result = new List<string>();
            try
            {
                using (FileStream fs = File.Create(path))
                {
                    byte[] buffer = ProtoBufSerializeHelper.Serialize(kimRsa);
                    fs.Write(buffer, 0, buffer.Length);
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
                    kimRsa = ProtoBufSerializeHelper.Deserialize<KimRSA>(buffer);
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
        /// Both argument checks run first, so a caller with two null arguments gets both messages
        /// at once.
        /// </summary>
        public List<string> Encript(KimUtils.eKim.Interfaces.IeKim eKim, CsvList csv, int region)
        {
            List<string> result = new List<string>();
            if (eKim == null)
            {
                result.Add("Не верный параметр eKim");
            }
            if (csv == null)
            {
                result.Add("Не верный параметр CSV");
            }
            if (result.Count > 0)
            {
                return result;
            }
            List<KimToVariant> kimToVariant = new List<KimToVariant>();
            // Each variant code takes the CSV rows with the same code and the given region. For
            // example, variants 101 and 102 with region 77 and rows (101, 77, K1), (101, 50, K2),
            // (102, 77, K3) give pairs 101–K1 and 102–K3.
            foreach (int code in eKim.Variant.Select(r => r.VariantCode))
            {
                kimToVariant.AddRange(csv.records.Where(r => r.VariantCode == code && r.RegionCode == region)
                    .Select(r => new KimToVariant
                    {
                        VariantCode = r.VariantCode,
                        KimNo = r.KimNo
                    }));
            }

            // Exam date and subject come from the first variant only, so eKim.Variant must hold at
            // least one entry.
            kimRsa = new KimRSA
            {
                ExamDate = eKim.Variant.FirstOrDefault().ExamDate,
                SubjectCode = eKim.Variant.FirstOrDefault().SubjectCode,
                KimToVariant = kimToVariant,
                Region = region
            };

            // Every call makes a new 2048-bit key pair, so keys from an earlier call cannot
            // decrypt this data.
            RsaHelper rsaCore = new RsaHelper();
            PrivateKey = rsaCore.PrivateKey;
            PublicKey = rsaCore.PublicKey;
            kimRsa.encriptedData = rsaCore.Encript(BinarySerializeHelper.Serialize(eKim));
            SHA1Helper sha1Helper = new SHA1Helper();
            // The CRC is computed last, once every other field of kimRsa has been set.
            kimRsa.CRC = sha1Helper.ComputeSHA1Checksum(kimRsa);
            return new List<string>();
        }
        /// <summary>
        /// kim must be non-null even though it is overwritten. It is replaced only when the CRC
        /// matches and decryption succeeds.
        /// </summary>
        public List<string> Decript(ref EKim kim)
        {
            if (kim == null)
            {
                return new List<string> { "Не верный параметр" };
            }
            SHA1Helper sha1Helper = new SHA1Helper();
            if (sha1Helper.CheckCRC(kimRsa))
            {
                RsaHelper rsaCore = new RsaHelper { PrivateKey = PrivateKey };
                try
                {
                    kim = BinarySerializeHelper.Deserialize<EKim>(rsaCore.Decript(kimRsa.encriptedData));
                }
                catch (Exception e)
                {
                    return new List<string> { e.Message };
                }
            }
            else
            {
                return new List<string> { "Не верная контрольная сумма." };
            }
            return new List<string>();
        }

        public void Dispose()
        {
        }
    }
}
