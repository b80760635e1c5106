using KimUtils.Rsa;

using System;
using System.Collections.Generic;
using System.IO;

namespace KimUtils
{
	public static class KimToEKim
	{
		#region Private Methods

		private static byte[] FileToByteArray(string filePath)
		{
			if (!File.Exists(filePath))
			{
				throw new FileNotFoundException(String.Format("Файл {0} не найден", filePath));
			}
			try
			{
				using (FileStream fs = File.OpenRead(filePath))
				{
					return new BinaryReader(fs).ReadBytes((int)fs.Length);
				}
			}
			catch (Exception ex)
			{
				throw new FileLoadException(ex.Message);
			}
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Constructs an electronic variant of the exam paper
		/// from data from an XML file.
		/// </summary>
		/// <param name="kim">Exam Paper Data</param>
		/// <param name="ekim">An electronic exam paper variant object
		/// to be filled in with data fromthe xml file (<see cref="KimUtils.Kim.Kim"/>))</param>
		/// <param name="path">Path to exam paper files.</param>
		/// <returns></returns>
		public static List<string> convertToEKim(Kim.Kim kim, ref eKim.Variant ekim, string path)
		{
			// Поиск и проверка файла с описанием варианта экзамена
			int variantCode = kim.Variant.VariantCode;
			string filePath = Path.Combine(path, variantCode.ToString() + ".pdf");
			if (!File.Exists(filePath))
			{
				return new List<string>() { string.Format("Файл {0} не найден", filePath) };
			}

			try
			{
				// Предоставление данных для электронного варианта экзамена
				ekim.ExamDate = kim.Variant.ExamDate;
				ekim.VariantCode = kim.Variant.VariantCode;
				ekim.SubjectCode = kim.Variant.SubjectCode;
				ekim.PdfFile = FileToByteArray(filePath);

				foreach (Kim.Task task in kim.Variant.Tasks)
				{
					// Добавление задачи в список
					ekim.Tasks.Add(new eKim.Task
					{
						Label = task.Label,
						Number = task.Number
					});

					// Последняя добавленная задача
					int lastTask = ekim.Tasks.Count - 1;
					foreach (Kim.Preparation preparation in task.Preparations)
					{
						// Добавление подготовки задачи к списку
						ekim.Tasks[lastTask].Preparations.Add(new eKim.Preparation
						{
							Number = preparation.Number,
							Duration = (int)Math.Round(preparation.Duration.TotalMinutes * 1000),
							PDFPageNumber = preparation.PDFPageNumber
						});

						// Последняя добавленная подготовка

						int lastPreparation = ekim.Tasks[lastTask].Preparations.Count - 1;
						if (preparation.WavFile != null)
						{
							string filePathPre = Path.Combine(path, preparation.WavFile);
							if (!File.Exists(filePathPre))
							{
								return new List<string>() { string.Format("Файл {0} не найден", filePathPre) };
							}
							ekim.Tasks[lastTask].Preparations[lastPreparation].AudioFile = FileToByteArray(filePathPre);
						}

						foreach (Kim.Answer answer in preparation.Answers)
						{
							// Добавление варианта ответа к списку
							ekim.Tasks[lastTask].Preparations[lastPreparation].Answers.Add(new eKim.Answer
							{
								Number = answer.Number,
								Duration = (int)Math.Round(answer.Duration.TotalMinutes * 1000),
								PDFPageNumber = answer.PDFPageNumber
							});
							// Последний добавленный вариант ответа
							int lastAnswer = ekim.Tasks[lastTask].Preparations[lastPreparation].Answers.Count - 1;

							if (answer.WavFile != null)
							{
								string filePathAnswer = Path.Combine(path, answer.WavFile);
								if (!File.Exists(filePathAnswer))
								{
									return new List<string>() { string.Format("Файл {0} не найден", filePathAnswer) };
								}
								ekim.Tasks[lastTask].Preparations[lastPreparation].Answers[lastAnswer].AudioFile = FileToByteArray(filePathAnswer);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				return new List<String>() { ex.Message };
			}

			return new List<string>();
		}

		#endregion Public Methods
	}
}
