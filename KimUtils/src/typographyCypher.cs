/*
 * Loads every order XML file under a directory tree into OrderList. It then answers lookups over
 * the Order, ExamTechnologyCode, Exam, region, Set and Blank hierarchy. Load must run first. The
 * query methods only walk OrderList and return distinct values in first-seen order, except
 * GetRegions, which sorts. After loading, KIM numbers are checked by their check digit.
 */
using KimUtils.Kim;
using ProtoBuf;

using KimUtils.Rsa;

using System.IO;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using System.Xml;

namespace KimUtils
{
	[Serializable]
	[ProtoContract]
	public class Blank
	{
		#region Public Properties

		/// <summary>
		/// The ProtoMember numbers fix the protobuf field tags; renumbering them would make
		/// existing protobuf data fill the wrong properties.
		/// </summary>
		[ProtoMember(1), XmlAttribute("NumInSet")]
		public Int32 NumInSet { get; set; }

		[ProtoMember(2), XmlAttribute("Number")]
		public String Number { get; set; }

		#endregion Public Properties

		#region Public Constructors

		public Blank()
		{
			NumInSet = 0;
			Number = string.Empty;
		}

		#endregion Public Constructors
	}

	public class typographyCypher : IVariableEncriptionInformation
	{
		#region Public Properties

		/// <summary>
		/// Each LoadOrder call sets this, so after Load it holds the last file read, or null after
		/// a failure; Save writes this object.
		/// </summary>
		public Order Order { get; set; }
		public List<Order> OrderList { get; set; }

		#endregion Public Properties

		#region Private Fields

		/// <summary>
		/// Exam dates are stored as strings and compared with a DateTime formatted by this pattern,
		/// so only exact text matches count.
		/// </summary>
		private String exam_Date_Format = "yyyy.MM.dd";
		private String file_Format = ".xml";
		/// <summary>
		/// Load and DirectoryRecursionScan fill these and never clear them, so a second Load
		/// appends to the directories of the first.
		/// </summary>
		private List<String> subDirsTree = new List<string>();
		private List<String> filesNames = new List<string>();

		#endregion Private Fields

		#region Public Constructors

		public typographyCypher() : base()
		{
			OrderList = new List<Order>();
		}

		#endregion Public Constructors

		#region Private Methods

		/// <summary>
		/// Any exception while reading or parsing gives null, which Load reports; an error from
		/// File.OpenRead itself goes to the caller.
		/// </summary>
		private Order LoadOrder(String path)
		{
			using (FileStream sourceStream = File.OpenRead(path))
			{
				try
				{
					Byte[] arr = new Byte[sourceStream.Length];
					sourceStream.Read(arr, 0, arr.Length);
					this.Order = XmlSerializeHelper.Deserialize<Order>(arr);
					sourceStream.Flush();
					sourceStream.Close();
				}
				catch (Exception)
				{
					this.Order = null;
				}
			}
			return this.Order;
		}

		#endregion Private Methods

		#region Public Methods

		public List<string> Load(string path)
		{
			List<String> err = new List<String>();
			if ((path == null) || (path == string.Empty))
			{
				err.Add("Петь к дирректории с XML файлами задан не верно.");
				return err;
			}

			// The root is added before the scan because DirectoryRecursionScan records only child
			// directories.
			subDirsTree.Add(path);
			DirectoryRecursionScan(path);

			filesNames = new List<String>();
			foreach (String subDirsPath in subDirsTree)
			{
				// Only files whose names end in .xml, ignoring case, are taken from each directory
				// itself; its subdirectories are already in subDirsTree.
				filesNames.AddRange(Directory.GetFiles(subDirsPath).Where(r => r.EndsWith(file_Format, StringComparison.OrdinalIgnoreCase)).ToList());
			}
			if (filesNames.Count == 0)
			{
				err.Add("Не найдено ни одного XML файла.");
				return err;
			}

			// The first missing or unreadable file stops the load with that one message, and
			// orders read before it stay in OrderList.
			foreach (string fileName in filesNames)
			{
				if (!File.Exists(fileName))
				{
					return new List<string>() { string.Format("Файл {0} не найденн", fileName) };
				}
				Order order = LoadOrder(fileName);
				if (order == null)
				{
					return new List<string>() { string.Format("Ошибка чтения файла {0}", fileName) };
				}
				OrderList.Add(order);
			}
			// After a full load, the result is the list of KIM number errors, which is empty when
			// every number passes.
			err = CheckKimNombers();
			return err;
		}

		public int GetRecordsCount()
		{
			return OrderList.Count;
		}

		public void Save(String path)
		{
			Byte[] encodedBytes = XmlSerializeHelper.Serialize(this.Order);
			File.WriteAllBytes(path, encodedBytes);
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// A depth-first walk that appends each directory's children before descending, so
		/// subDirsTree ends up holding every directory below path.
		/// </summary>
		private void DirectoryRecursionScan(String path)
		{
			List<string> childDirs = Directory.GetDirectories(path).ToList();
			subDirsTree.AddRange(childDirs);
			foreach (String nextPath in childDirs)
			{
				DirectoryRecursionScan(nextPath);
			}
		}

		#endregion Private Methods

		#region Public Methods

		public List<DateTime> GetDatesToSubjectList(int subject, int region)
		{
			List<DateTime> examDates = new List<DateTime>();
			foreach (Order order in OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					foreach (Exam exam in examTechnologyCode.exam.Where(r => r.SubjectCode == subject))
					{
						// An exam counts when any of its regions has the given code; each date
						// parsed by DateTime.Parse is kept once.
						if (exam.regions.FirstOrDefault(r => r.Code == region) != null)
						{
							if (!examDates.Contains(DateTime.Parse(exam.ExamDate)))
							{
								examDates.Add(DateTime.Parse(exam.ExamDate));
							}
						}
					}
				}
			}
			return examDates;
		}

		public List<int> GetSubjectsList(List<int> variant)
		{
			List<int> subjects = new List<int>();
			foreach (Order order in OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					foreach (Exam exam in examTechnologyCode.exam)
					{
						foreach (region region in exam.regions)
						{
							foreach (Set set in region.Set)
							{
								// A subject is added when any set in any region of the exam has
								// one of the requested variants.
								if (variant.Contains(set.Variant))
								{
									if (!subjects.Contains(exam.SubjectCode))
									{
										subjects.Add(exam.SubjectCode);
									}
								}
							}
						}
					}
				}
			}
			return subjects;
		}

		public List<int> GetVariantList(int subject, int region, DateTime date)
		{
			List<int> variants = new List<int>();
			foreach (Order order in OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					// Exams must match the subject and have ExamDate equal to date written as
					// yyyy.MM.dd; then only regions with the given code add their set variants.
					foreach (Exam exam in examTechnologyCode.exam.Where(r => string.Compare(r.ExamDate, date.ToString(exam_Date_Format)) == 0 && r.SubjectCode == subject).ToList())
					{
						foreach (region reg in exam.regions.Where(r => r.Code == region).ToList())
						{
							foreach (Set set in reg.Set)
							{
								if (!variants.Contains(set.Variant))
								{
									variants.Add(set.Variant);
								}
							}
						}
					}
				}
			}
			return variants;
		}

		public List<int> GetRegions()
		{
			List<int> regionsIn = new List<int>();
			foreach (Order order in OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					foreach (Exam exam in examTechnologyCode.exam)
					{
						foreach (region region in exam.regions)
						{
							if (!regionsIn.Contains(region.Code))
							{
								regionsIn.Add(region.Code);
							}
						}
					}
				}
			}
			// Unlike the other lookups, regions come back sorted in ascending order.
			return regionsIn.OrderBy(r => r).ToList();
		}

		public List<KimToVariant> GetKimToVariant(int variant, int region)
		{
			List<KimToVariant> kims = new List<KimToVariant>();

			foreach (Order order in OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					foreach (Exam exam in examTechnologyCode.exam)
					{
						foreach (region reg in exam.regions)
						{
							if (reg.Code == region)
							{
								foreach (Set set in reg.Set)
								{
									if (set.Variant == variant)
									{
										// Each matching set becomes one KimToVariant with its KIM
										// number, its variant and its blanks; List.Contains with
										// KimToVariant's own equality skips repeats.
										KimToVariant kimToVariant = new KimToVariant() { KimNo = set.Number, VariantCode = set.Variant };
										kimToVariant.Blanks.AddRange(set.Blank);
										if (!kims.Contains(kimToVariant))
										{
											kims.Add(kimToVariant);
										}
									}
								}
							}
						}
					}
				}
			}
			return kims;
		}

		public string GetAnyForDateSubjectVariant(DateTime examDate, int subjectCode, int variantCode)
		{
			String error = string.Empty;
			List<Set> setL = new List<Set>();
			List<Exam> examsL = new List<Exam>();
			List<Exam> examByDateL = new List<Exam>();
			List<Exam> examBySubjectL = new List<Exam>();

			foreach (Order order in this.OrderList)
			{
				foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
				{
					// Exams matching both date and subject supply the sets of the requested
					// variant. A technology code with no such exam instead records its exams that
					// match only the date or only the subject.
					List<Exam> examL = examTechnologyCode.exam.Where(r => string.Compare(r.ExamDate, examDate.ToString(exam_Date_Format)) == 0 && r.SubjectCode == subjectCode).ToList();
					if (examL.Count > 0)
					{
						examsL.AddRange(examL);
						foreach (Exam exam in examL)
						{
							foreach (region reg in exam.regions)
							{
								List<Set> setList = reg.Set.Where(r => r.Variant == variantCode).ToList();
								if (setList.Count > 0)
								{
									setL.AddRange(setList);
								}
							}
						}
					}
					else
					{
						examByDateL.AddRange(examTechnologyCode.exam.Where(r => string.Compare(r.ExamDate, examDate.ToString(exam_Date_Format)) == 0).ToList());
						examBySubjectL.AddRange(examTechnologyCode.exam.Where(r => r.SubjectCode == subjectCode).ToList());
					}
				}
			}

			// Later checks overwrite earlier messages, so a missing date wins over a missing
			// subject, which wins over a missing variant; an empty string means all were found.
			// Example: a known date and subject with no set of the variant give only the variant
			// message.
			if (setL.Count == 0)
			{
				error = string.Format("В связках не найден вариант {0}.", variantCode);
			}
			if (examsL.Count == 0)
			{
				if (examBySubjectL.Count == 0)
				{
					error = string.Format("В связках не найден код предмета {0}.", subjectCode);
				}

				if (examByDateL.Count == 0)
				{
					error = string.Format("В связках не найдена дата экзамена {0:D}.", examDate);
				}
			}
			return error;
		}

		public List<String> GetFilesList()
		{
			return filesNames;
		}

		public List<string> CheckKimNombers()
		{
			List<String> error = new List<string>();
			foreach (Order order in OrderList)
			{
				// Type 4 orders pass without checks, type 6 orders have every set number checked
				// by CheckCRC, and any other code adds one error per order.
				switch (order.TestTypeCode)
				{
					case 4:
						break;

					case 6:
						foreach (ExamTechnologyCode examTechnologyCode in order.examTechnologyCode)
						{
							foreach (Exam exam in examTechnologyCode.exam)
							{
								foreach (region reg in exam.regions)
								{
									foreach (Set set in reg.Set)
									{
										if (!CheckCRC(set.Number))
										{
											error.Add("Ошибка неверный номер КИМ: " + set.Number);
										}
									}
								}
							}
						}
						break;

					default:
						error.Add("Неизвестный TestTypeCode");
						break;
				}
			}

			return error;
		}

		public List<Int32> GetTestType()
		{
			List<Int32> testTypeList = new List<int>();
			foreach (Order order in this.OrderList)
			{
				Int32 testType = order.TestTypeCode;
				if (!testTypeList.Contains(testType))
				{
					testTypeList.Add(testType);
				}
			}
			return testTypeList;
		}

		public string GetBarCodeForBlank()
		{
			return string.Empty;
		}

		/// <summary>
		/// Integrity check of a numeric exam paper number by its check digit.
		/// </summary>
		/// <param name="kimNo">A numeric exam paper number whose last digit is the check digit.</param>
		/// <returns>Returns true if the check digit of the number is correct.</returns>
		public bool CheckCRC(string kimNo)
		{
			const int Weight = 3;
			// Only the eight lowest decimal digits are used, with digits[0] being the last digit;
			// higher digits are not checked.
			int[] digits = new int[8];
			if (!int.TryParse(kimNo, out int number))
			{
				return false;
			}
			for (int i = 0; i < digits.Length; i++)
			{
				// Each digit is taken by floating-point division by a power of ten, modulo ten,
				// then truncated.
				digits[i] = (int)Math.Truncate((number / Math.Pow(10, i)) % 10);
			}
			// Вычисляется сумма
			int sum = digits[2] + digits[4] + digits[6] + Weight * (digits[1] + digits[3] + digits[5] + digits[7]);
			// rest climbs to the next multiple of ten, so rest minus sum is what completes sum to
			// that multiple. Example: 12345687 gives sum 6+4+2+3*(8+5+3+1)=63, rest 70, check
			// digit 7, which matches the last digit.
			int rest = sum;
			for (; (rest % 10) > 0; rest++)
			{
			}
			return digits[0] == (rest - sum); // Сравнениме контольного числа с проверяемым
		}

		#endregion Public Methods
	}
}
