using System;
using System.Collections.Generic;
using RecordStation.Interfaces;
using ProtoBuf;
using KimUtils;
using NLog;

namespace RecordStation.Classes.Model
{
    /// <summary>
    /// Base record for one participant. ProtoInclude numbers 498 and 499 pick the subtype and must
    /// not change. Unlike ParticipantDataPack this class is not abstract, so a plain base instance
    /// can also be serialized and read back. An empty AudioData array and a null one both come back
    /// as null after a round trip, so callers should check for null before reading the audio.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(498, typeof(ParticipantOfflineIs))]
    [ProtoInclude(499, typeof(ParticipantOfflineGia9))]
    public class ParticipantOffline : IGuidProperty
    {
        /// <summary>
        /// ID записи
        /// </summary>
        [ProtoMember(1)]
        public int ID { get; set; }

        /// <summary>
        /// Получает или задает GUID
        /// </summary>
        [ProtoMember(2)]
        public Guid GUID { get; set; }

        /// <summary>
        /// Получает или задает код аудитории
        /// </summary>
        [ProtoMember(3)]
        public string AuditoryCode { get; set; }
        /// <summary>
        /// Время начала выполнения экзаменуемым работы
        /// </summary>
        [ProtoMember(4)]
        public DateTime StartExamTime { get; set; }
        /// <summary>
        /// Время завершения выполнения экзаменуемым
        /// </summary>
        [ProtoMember(5)]
        public DateTime StopExamTime { get; set; }
        /// <summary>
        /// аудиозапись
        /// </summary>
        [ProtoMember(6)]
        public byte[] AudioData { get; set; }
        /// <summary>
        /// Дата выгрузки
        /// </summary>
        [ProtoMember(7)]
        public DateTime ExportTime { get; set; }
        /// <summary>
        /// Номер фоновой записи, соответсвующей записи
        /// </summary>
        [ProtoMember(8)]
        public int BackgroundAudioNumber { get; set; }
        /// <summary>
        /// Тип экзамена (0-ГИА9, 1-ГИА11 и т.д.)
        /// </summary>
        [ProtoMember(9)]
        public int TestType {  get; set; }
    }
    /// <summary>
    /// Tags 1 to 18 live in this subtype's own sub-message and do not collide with the base tags.
    /// Cval is a public field rather than a property; protobuf-net serializes it all the same, and
    /// a null or empty array reads back as null. AudioDataLength is a TimeSpan in protobuf-net's
    /// default encoding.
    /// </summary>
    [ProtoContract]
    public class ParticipantOfflineIs : ParticipantOffline
    {
        /// <summary>
        /// Фамилия экзаменуемого
        /// </summary>
        [ProtoMember(1)]
        public string Surname { get; set; }
        /// <summary>
        /// Имя
        /// </summary>
        [ProtoMember(2)]
        public string Name { get; set; }
        /// <summary>
        /// Отчество
        /// </summary>
        [ProtoMember(3)]
        public string Secondname { get; set; }
        /// <summary>
        /// Класс
        /// </summary>
        [ProtoMember(4)]
        public string Class { get; set; }
        /// <summary>
        /// Код предмета
        /// </summary>
        [ProtoMember(5)]
        public int SubjectCode { get; set; }
        /// <summary>
        /// Получает или задает признак окончания выполнения работы экзаменуемым
        /// </summary>
        [ProtoMember(6)]
        public bool HasnotFinished { get; set; }
        /// <summary>
        /// Серия документа
        /// </summary>
        [ProtoMember(7)]
        public string DocumentSeries { get; set; }
        /// <summary>
        /// Номер документа
        /// </summary>
        [ProtoMember(8)]
        public string DocumentNumber { get; set; }
        /// <summary>
        /// Пол
        /// </summary>
        [ProtoMember(9)]
        public bool Sex { get; set; }
        /// <summary>
        /// Получает или задает код (номер) варианта
        /// </summary>
        [ProtoMember(10)]
        public int VariantCode { get; set; }
        /// <summary>
        /// Код критериев
        /// </summary>
        [ProtoMember(11)]
        public string[] Cval;
        /// <summary>
        /// Получает или задает итоговую оценку за экзамен
        /// </summary>
        [ProtoMember(12)]
        public string FinalMark { get; set; }
        /// <summary>
        /// Получает или задает итоговую оценку за экзамен при перепроверке
        /// </summary>
        [ProtoMember(13)]
        public string CheckMark { get; set; }
        /// <summary>
        /// Получает или задает фамилию эксперта
        /// </summary>
        [ProtoMember(14)]
        public string ExpertSurname { get; set; }
        /// <summary>
        /// Получает или задает GUID документа конфигурации работы
        /// </summary>
        [ProtoMember(15)]
        public Guid SheetId { get; set; }
        /// <summary>
        /// Получает или задает длину аудиофайла
        /// </summary>
        [ProtoMember(16)]
        public TimeSpan AudioDataLength { get; set; }
        /// <summary>
        /// Код участника в системе, сформировавшей пакет
        /// </summary>
        [ProtoMember(17)]
        public string ParticipantCode { get; set; }
        /// <summary>
        /// Зарезервированное поле
        /// </summary>
        [ProtoMember(18)]
        public string Reserve { get; set; }
    }
    /// <summary>
    /// Tags here are not sequential: Blanks uses 7 while SchoolCode and Answers use 27 and 28. The
    /// wire format depends only on the numbers, not on declaration order, so these values must be
    /// kept exactly as they are to read existing packs. Tags 8 to 26 are unused in this subtype.
    /// Null Answers or Blanks lists are omitted and read back as null.
    /// </summary>
    [ProtoContract]
    public class ParticipantOfflineGia9 : ParticipantOffline
    {
        /// <summary>
        /// Номер КИМа
        /// </summary>
        [ProtoMember(1)]
        public int KimNumber { get; set; }
        /// <summary>
        /// Вариант КИМа
        /// </summary>
        [ProtoMember(2)]
        public int KimVariant { get; set; }
        /// <summary>
        /// Штрихкод КИМа
        /// </summary>
        [ProtoMember(3)]
        public string KimBarcode { get; set; }
        /// <summary>
        /// Номер станции
        /// </summary>
        [ProtoMember(4)]
        public string StationNumber { get; set; }
        /// <summary>
        /// Аудитория проведения
        /// </summary>
        [ProtoMember(5)]
        public string AudiencePlace { get; set; }
        /// <summary>
        /// Оперативный режим (0- станции, 1- давление КП)
        /// </summary>
        [ProtoMember(6)]
        public int OperatingMode { get; set; }
        /// <summary>
        /// Код образовательной организации
        /// </summary>
        [ProtoMember(27)]
        public int SchoolCode { get; set; }
        /// <summary>
        /// Ответы
        /// </summary>
        [ProtoMember(28)]
        public List<AnswerGia9> Answers { get; set; }
        /// <summary>
        /// Бланки
        /// </summary>
        [ProtoMember(7)]
        public List<Blank> Blanks { get; set; }
    }
}
