/*
 * Packs an electronic KIM into a KimAES container and opens it again. Encript binary-serializes
 * the KIM, encrypts it with a new AES key, wraps that key with RSA and adds a SHA-1 checksum. The
 * RSA keys stay on this object. Save and Load write and read only the KimAES container as
 * protobuf. Decrypt therefore needs a built or loaded container plus a private key, set through
 * the byte[] constructor or the property. Each operation returns its problems as a list of
 * messages, which is empty on success.
 */
using KimUtils.Csv;
using KimUtils.eKim;
using KimUtils.eKim.Interfaces;
using KimUtils.Rsa;
using KimUtils.Sha1;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KimUtils.Aes
{
    [ProtoContract]
    public class EKimAES
    {
        /// <summary>
        /// The container that Save writes and Load replaces. The byte[] constructor leaves it null
        /// until Load runs.
        /// </summary>
        [ProtoMember(1)]
        public KimAES kimAes { get; set; }
        /// <summary>
        /// Set by Encript from the RSA helper and read by Decrypt to unwrap the AES key. Save does
        /// not write it to the file.
        /// </summary>
        [ProtoMember(2)]
        public byte[] privateKey { get; set; }
        [ProtoMember(3)]
        public byte[] publicKey { get; set; }

        public EKimAES()
        {
            kimAes = new KimAES();
        }

        public EKimAES(KimAES variant)
        {
            kimAes = variant;
        }
        public EKimAES(byte[] key)
        {
            this.privateKey = key;
        }

        public override string ToString()
        {
            return string.Empty;
        }
        public List<string> Save(string path)
        {
            List<string> rtrnList = new List<string>();

            try
            {
                using (FileStream fs = File.Create(path))
                {
                    byte[] buffer = ProtoBufSerializeHelper.Serialize(kimAes);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception eSave)
            {
                rtrnList.Add(eSave.Message);
                return rtrnList;
            }

            return rtrnList;
        }

        public List<string> Load(string path)
        {
            List<string> rtrnmsglist = new List<string>();
            try
            {
                if (!File.Exists(path))
                {
                    rtrnmsglist.Add(string.Format("Файл {0} не найден", path));
                }
                else
                {
                    using (FileStream fs = File.OpenRead(path))
                    {
                        // An empty file gets its own message instead of being passed to the
                        // deserializer.
                        if (fs.Length == 0)
                        {
                            rtrnmsglist.Add(string.Format("Ошибка чтения файа {0}: файл нулевой длины.", path));
                        }
                        else
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            kimAes = ProtoBufSerializeHelper.Deserialize<KimAES>(buffer);
                            // A container without KIM-to-variant pairs is reported as a wrong
                            // format, even though kimAes has already been replaced by it.
                            if (kimAes.KimToVariant == null || kimAes.KimToVariant.Count == 0) 
                            {
                                rtrnmsglist.Add(string.Format("Ошибка чтения файла {0}: Не верный формат электронного КИМ", path));
                            }
                            fs.Flush();
                        }
                        fs.Close();
                    }
                }


            }
            catch (Exception eLoad)
            {
                rtrnmsglist.Add(eLoad.Message);
            }


            return rtrnmsglist;
        }

        public List<string> Encript(IeKim eKim, IVariableEncriptionInformation csv, int region, string subject)
        {
            List<string> rtrnmsglist = new List<string>();
            if (eKim == null)
            {
                rtrnmsglist.Add("Не верный параметр eKim");
            }

            if (csv == null)
            {
                rtrnmsglist.Add("Не верный параметр CSV");
            }

            // Region must lie in 1..92 inclusive, so 0 and 93 are both rejected. All three checks
            // run before the return, so every bad argument is reported at once.
            if (region < 1 || region > 92)
            {
                rtrnmsglist.Add("Не верное значение параметра region, значение должно быть в деапазоне от 1 до 92");
            }

            if (rtrnmsglist.Count > 0)
            {
                return rtrnmsglist;
            }

            List<KimToVariant> tmpKimToVariant = new List<KimToVariant>();
            // Collects the KIM numbers bound to each variant code of this KIM in the given region.
            // The container is built only if at least one pair is found.
            foreach (int variantCode in eKim.Variant.Select(r => r.VariantCode))
            {
                tmpKimToVariant.AddRange(csv.GetKimToVariant(variantCode, region));
            }

            if (tmpKimToVariant.Count > 0)
            {
                // Exam date and subject code come from the first variant of the KIM. The pairs are
                // sorted by KIM number.
                kimAes = new KimAES()
                {
                    ExamDate = eKim.Variant.FirstOrDefault().ExamDate,
                    SubjectCode = eKim.Variant.FirstOrDefault().SubjectCode,
                    SubjectName = subject,
                    KimToVariant = tmpKimToVariant.OrderBy(r => r.KimNo).ToList(),
                    Region = region,
                    TestType = csv.GetTestType().FirstOrDefault(),
                };

                AesHelper aesHelper = new AesHelper();
                aesHelper.GenerateKey();

                // The RSA keys come from a new RsaHelper and are kept on this object. Decrypt
                // needs this private key to recover the AES key.
                RsaHelper rsaHelper = new RsaHelper();
                this.privateKey = rsaHelper.PrivateKey;
                this.publicKey = rsaHelper.PublicKey;
                kimAes.AesKey = rsaHelper.Encript(BinarySerializeHelper.Serialize(aesHelper.AesKey));
                kimAes.aesEncriptedData = aesHelper.Encrypt(BinarySerializeHelper.Serialize(eKim));
                // The checksum is taken last, after the wrapped key and the encrypted payload are
                // set on kimAes.
                kimAes.CRC = new SHA1Helper().ComputeSHA1Checksum(kimAes);
            }
            else
            {
                rtrnmsglist.Add("Нет вариантов для КИМ");
            }

            return rtrnmsglist;
        }

        public List<string> Decrypt(ref EKim kim)
        {

            if (kim == null)
            {
                return new List<string>() { "Не верный параметр" };
            }

            SHA1Helper sHA1 = new SHA1Helper();

            // Decryption runs only when the stored checksum matches the container. Otherwise a
            // single checksum message is returned and kim is left unchanged.
            if (sHA1.CheckCRC(kimAes))
            {
                try
                {
                    RsaHelper rsaHelper = new RsaHelper();
                    rsaHelper.PrivateKey = this.privateKey;

                    AesHelper aesHelper = new AesHelper();
                    // The order matters. RSA first recovers the serialized AesKey, and that key
                    // then decrypts the payload into the caller's EKim.
                    aesHelper.AesKey = BinarySerializeHelper.Deserialize<AesKey>(rsaHelper.Decript(kimAes.AesKey));

                    kim = BinarySerializeHelper.Deserialize<EKim>(aesHelper.Decrypt(kimAes.aesEncriptedData));
                }
                catch (Exception eDecrypt)
                {
                    return new List<string>() {eDecrypt.Message };
                }
            }
            else
            {
                return new List<string>() { "Не верная контрольная сумма."};
            }

            return new List<string>();
        }
    }
}
