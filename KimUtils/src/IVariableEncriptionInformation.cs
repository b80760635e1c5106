using KimUtils.Rsa;
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace KimUtils
{
    /// <summary>
    /// Source of per-variant data. Queries select by subject, region, exam date and variant codes.
    /// Load and CheckKimNombers return lists of error messages. GetAnyForDateSubjectVariant returns
    /// an empty string when the combination is present. GetKimToVariant returns the same list type
    /// as KimAES.KimToVariant. GetTestType returns a list, not a single value.
    /// </summary>
    public interface IVariableEncriptionInformation
    {
        /// <summary>
        /// Метод загружает информацию из фафла
        /// </summary>
        /// <param name="path">Путь к файлу</param>
        /// <returns>Список ошибок</returns>
        List<string> Load(string path);

        /// <summary>
        /// Метод возвращает количество записей
        /// </summary>
        /// <returns>Количество записей</returns>
        int GetRecordsCount();

        /// <summary>
        /// Метод возвращает список дат экхзамена для предмета
        /// </summary>
        /// <param name="subject">Код предмета</param>
        /// <param name="region">Код региона</param>
        /// <returns>Список дат экхзамена</returns>
        List<DateTime> GetDatesToSubjectList(int subject, int region);

        /// <summary>
        /// Метод получения списка предметов для вариантов
        /// </summary>
        /// <param name="variant">Код варианта</param>
        /// <returns>Список предметов</returns>
        List<int> GetSubjectsList(List<int> variant);

        /// <summary>
        /// Метод получения списка вариантов для предмета
        /// </summary>
        /// <param name="subject">Код предмета</param>
        /// <param name="region">Код региона</param>
        /// <param name="date">Дата экхзамена</param>
        /// <returns>список варианов</returns>
        List<int> GetVariantList(int subject, int region, DateTime date);

        /// <summary>
        /// Метод получения списка регионов
        /// </summary>
        /// <returns>Список регионов</returns>
        List<int> GetRegions();

        /// <summary>
        /// Метод, полуечение списка КИМов для варианта
        /// </summary>
        /// <param name="variant">Код варианта</param>
        /// <param name="region">код региона</param>
        /// <returns>Список, содержащий код варианта и номер КИМ</returns>
        List<KimToVariant> GetKimToVariant(int variant, int region);

        /// <summary>
        /// Метод выполняет проверку наличия значения кода варианта, номера предмета и даты экхзамена в списке записей
        /// </summary>
        /// <param name="examDate">Дата экхзамена</param>
        /// <param name="subjectCode">Код предмета</param>
        /// <param name="variantCode">Код варианта</param>
        /// <returns>Соответствующее сообщение об ошибке, или пустую строку</returns>
        string GetAnyForDateSubjectVariant(DateTime examDate, int subjectCode, int variantCode);

        /// <summary>
        /// Метод возвращает список имен файлов, соответствующих формату Csv
        /// </summary>
        /// <returns>Список имен файлов</returns>
        List<string> GetFilesList();

        /// <summary>
        /// Метод проверяет список КИМ номеров
        /// </summary>
        /// <returns>Список ошибок в anwer-формате</returns>
        List<string> CheckKimNombers();

        /// <summary>
        /// Метод возвращает тип теста
        /// </summary>
        /// <returns>Возвратят тип теста</returns>
        List<int> GetTestType();
    }
}
