/*
 * Computes and checks a SHA-1 checksum over the binary serialization of a KimRSA or KimAES object.
 * Before hashing, the CRC field is blanked and the KimToVariant and Blanks lists are sorted in
 * place. The hash therefore does not cover itself and does not depend on list order. CheckCRC puts
 * the stored CRC back afterwards.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

using KimUtils.Rsa;

namespace KimUtils.Sha1
{
	public class SHA1Helper
	{
		#region Public Methods

		public bool CheckCRC(KimRSA kim)
		{
			bool compareRez = false;
			if (kim != null)
			{
				String oldCRC = kim.CRC; // save copy CRC
				// kim.CRC is read as the first argument, before ComputeSHA1Checksum clears it, so
				// the stored value is the one compared.
				compareRez = String.Compare(kim.CRC, ComputeSHA1Checksum(kim)) == 0;
				kim.CRC = oldCRC; // set original CRC
			}

			return compareRez;
		}

		public bool CheckCRC(KimUtils.Aes.KimAES kim)
		{
			bool compareRez = false;
			if (kim != null)
			{
				String oldCRC = kim.CRC; // save copy CRC
				compareRez = String.Compare(kim.CRC, ComputeSHA1Checksum(kim)) == 0;
				kim.CRC = oldCRC; // set original CRC
			}

			return compareRez;
		}

		public String ComputeSHA1Checksum(object o)
		{
			byte[] hashValue = new byte[0];
			SHA1 myHashSHA1 = new SHA1CryptoServiceProvider();
			// Dispatches on the short type name. Any other type leaves hashValue empty and gives
			// an empty string, and a null o throws here.
			switch (o.GetType().Name)
			{
				case "KimRSA":
					KimRSA kimRSA = o as KimRSA;
					kimRSA.CRC = string.Empty;
					if (kimRSA.KimToVariant != null)
					{
						kimRSA.KimToVariant = kimRSA.KimToVariant.OrderBy(r => r.KimNo).ToList();
						foreach (KimToVariant kv in kimRSA.KimToVariant)
						{
							kv.Blanks = kv.Blanks.OrderBy(r => r.NumInSet).ToList();
						}
					}
					hashValue = myHashSHA1.ComputeHash(BinarySerializeHelper.Serialize(kimRSA));
					break;

				case "KimAES":
					KimUtils.Aes.KimAES kimAES = o as KimUtils.Aes.KimAES;
					kimAES.CRC = string.Empty;
					if (kimAES.KimToVariant != null)
					{
						kimAES.KimToVariant = kimAES.KimToVariant.OrderBy(r => r.KimNo).ToList();

						foreach (KimToVariant kv in kimAES.KimToVariant)
						{
							kv.Blanks = kv.Blanks.OrderBy(r => r.NumInSet).ToList();
						}
					}
					hashValue = myHashSHA1.ComputeHash(BinarySerializeHelper.Serialize(kimAES));
					break;
			}

			return BitConverter.ToString(hashValue).Replace("-", String.Empty);
		}

		#endregion Public Methods
	}
}
