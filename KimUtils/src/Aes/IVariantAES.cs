/*
 * Describes the encrypted KIM container. Subject, date, region, test type and KIM-to-variant pairs
 * are stored in the open, alongside the wrapped AES key, the encrypted payload and a checksum
 * string.
 */
using System;
using System.Collections.Generic;
using KimUtils.Rsa;

namespace KimUtils.Aes
{
    public interface IVariantAES
    {
        int SubjectCode { get; set; }
        string SubjectName { get; set; }
        List<KimToVariant> KimToVariant { get; set; }
        DateTime ExamDate { get; set; }
        int Region { get; set; }
        int TestType { get; set; }
        byte[] AesKey { get; set; }
        byte[] aesEncriptedData { get; set; }
        string CRC { get; set; }
    }
}
