using System;
using System.Collections.Generic;

namespace KimUtils.Csv.Interfaces
{
    /// <summary>
    /// The queries read only what Load put into records. Load and Save report their results as
    /// returned message lists, which callers must inspect.
    /// </summary>
    public interface ICsvList
    {
        List<ICsv> records { get; set; }

        /// <summary>
        /// Метод, выполняющий загрузку данных
        /// </summary>
        /// <param name="path">Путь к csv файлу</param>
        /// <returns>Список сообщений о результатах чтения данных</returns>
        List<string> Load(string path);

        /// <summary>
        /// Метод, выполняющий сохранение данных в csv файл
        /// </summary>
        /// <param name="path"></param>
        List<string> Save(string path);

        /// <summary>
        /// Метод возвращает список дат экхзамена для предмета
        /// </summary>
        /// <param name="subject">Код экхзамена</param>
        /// <param name="region">Код региона</param>
        /// <returns>передний список дат экхзамена по коду предмета, избавленный от повтоов дат экхзамена</returns>
        List<DateTime> GetDatesToSubjectList(int subject, int region);

        /// <summary>
        /// Метод возвращает уникальный список предметов участвующих в перечне вариантов
        /// </summary>
        /// <param name="variant"></param>
        /// <returns></returns>
        List<int> GetSubjectsList(List<int> variant);

        /// <summary>
        /// Метод возвращает перечень вариантов для предмета
        /// </summary>
        /// <param name="subject">Код предмета</param>
        /// <param name="region">Код региона</param>
        /// <param name="date">Дата экхзамена</param>
        /// <returns></returns>
        List<int> GetVariantList(int subject, int region, DateTime date);
    }
}
