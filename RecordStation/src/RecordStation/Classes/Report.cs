using System.Diagnostics.CodeAnalysis;

namespace RecordStation.Classes
{

    /// <summary>
    /// One row of the recording report. Times and length are stored as ready-made strings, so
    /// sorting or summing them needs parsing first. For example, a 95-second record is 0 days, 0
    /// hours, 1 minute, 35 seconds in the RecordLength layout.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// Порядок записи, порядковый номер записи
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Имя записанного файла, без расширения
        /// </summary>
        public string PartFileName { get; set; }

        /// <summary>
        /// ФИО участника экзамена
        /// </summary>
        public string FIO { get; set; }

        /// <summary>
        /// Класс участника экзамена
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// Время начала записи в 24 часовом формате
        /// </summary>
        public string RecordStartTime { get; set; }

        /// <summary>
        /// Время окончания записи в 24 часовом формате
        /// </summary>
        public string RecordStopTime { get; set; }

        /// <summary>
        /// Длительность записи в формате ДД.ЧЧ:мм:сс.мсмс
        /// </summary>
        public string RecordLength { get; set; }
        
        /// <summary>
        /// количество фрагментов бэкфонового аудио в записи
        /// для этого участника, имя фрагмента аудио не выводим, но суммируем.
        /// </summary>
        public int BackgroundAudioNumber { get; set; }

        /// <summary>
        /// Номер Именного комплекта экзаменационных материалов
        /// </summary>
        public string KimNumber { get; set; }
        
        /// <summary>
        /// Код образовательной организации
        /// </summary>
        public string SchoolCode { get; set; }

        /// <summary>
        /// Номер 
        /// </summary>
        public string Barcode { get; set; }
    }
}
