using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RecordStation.Classes.Model
{
    /// <summary>
    /// Root of the monitoring report for one station and exam. Tags are the wire contract with
    /// readers of exported packs: a tag number must never be renumbered or reused, and new members
    /// need new tags. The three date members use the well-known timestamp format, so they travel as
    /// a protobuf Timestamp rather than protobuf-net's own DateTime layout; changing DataFormat
    /// would make older packs unreadable. An unset list serializes as nothing and comes back null,
    /// not empty, so readers must allow null MonitoringPartlist. PackType, EndExamStatus and
    /// ReserveStatus are plain ints whose codes are given only in their comments; zero is both the
    /// default and a meaningful code (ОГЭ, fully finished, online reserve), so an unset value
    /// cannot be told apart from that code.
    /// </summary>
    [ProtoContract]
    public class MonitoringPack
    {
        /// <summary>
        /// Номер станции
        /// </summary>
        [ProtoMember(1)]
        public string StationID { get; set; }
        /// <summary>
        /// код региона
        /// </summary>
        [ProtoMember(2)]
        public int RegionCode { get; set; }
        /// <summary>
        /// Тип экзамена
        /// </summary>
        [ProtoMember(3)]
        public int TestTypeCode { get; set; }
        /// <summary>
        /// Код предмета
        /// </summary>
        [ProtoMember(4)]
        public int SubjectCode { get; set; }
        /// <summary>
        /// код школы
        /// </summary>
        [ProtoMember(5)]
        public int SchoolCode { get; set; }
        /// <summary>
        /// код аудитории
        /// </summary>
        [ProtoMember(6)]
        public string AuditoryCode { get; set; }
        /// <summary>
        /// Аудитория проведения
        /// </summary>
        [ProtoMember(7)]
        public string AuditoryPlace { get; set; }
        /// <summary>
        /// Дата проведения экзамена
        /// </summary>
        [ProtoMember(8, DataFormat = DataFormat.WellKnown)]
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// Дата технологического проведения
        /// </summary>
        [ProtoMember(9, DataFormat = DataFormat.WellKnown)]
        public DateTime TechPrepDate { get; set; }
        /// <summary>
        /// Дата выгрузки
        /// </summary>
        [ProtoMember(10, DataFormat = DataFormat.WellKnown)]
        public DateTime ExportDate { get; set; }
        /// <summary>
        /// Список блоков мониторинга
        /// </summary>
        [ProtoMember(11)]
        public List<MonitoringPart> MonitoringPartlist { get; set; }
        /// <summary>
        /// Технические характеристики РС
        /// </summary>
        [ProtoMember(12)]
        public MonitoringSystemInfo SystemInfo { get; set; }
        /// <summary>
        /// Тип пакета 0:ОГЭ 1:ДОП 2:Резерв
        /// </summary>
        [ProtoMember(13)]
        public int PackType { get; set; }
        /// <summary>
        /// Статус завершения экзамена - 0 : Полностью законченный гос. экзамен - 1: Досрочно закончен гос экзамен
        /// </summary>
        [ProtoMember(14)]
        public int EndExamStatus { get; set; }
        /// <summary>
        /// Тип резервирования, если пакет резервный. 0: Он-лайн резервирование - 1: Экспертное потоковоке резервирование
        /// </summary>
        [ProtoMember(15)]
        public int ReserveStatus { get; set; }

    }
    /// <summary>
    /// One monitoring block per KIM handled at the station. Its three dates also use the well-known
    /// timestamp format, matching MonitoringPack, so all timestamps in a monitoring report are
    /// encoded alike. NumberOfAnswers is stored as given and not checked against any answers list
    /// here.
    /// </summary>
    [ProtoContract]
    public class MonitoringPart
    {
        /// <summary>
        /// Номер станции
        /// </summary>
        [ProtoMember(1)]
        public string StationID { get; set; }
        /// <summary>
        /// Номер КИМа
        /// </summary>
        [ProtoMember(2)]
        public int KimNumber { get; set; }
        /// <summary>
        /// Номер варианта КИМа
        /// </summary>
        [ProtoMember(3)]
        public int KimVariant { get; set; }
        /// <summary>
        /// Штрихкод КИМа
        /// </summary>
        [ProtoMember(4)]
        public string Barcode { get; set; }
        /// <summary>
        /// Количество заданий
        /// </summary>
        [ProtoMember(5)]
        public int NumberOfAnswers { get; set; }
        /// <summary>
        /// Дата начала выполнения КИМа
        /// </summary>
        [ProtoMember(6, DataFormat = DataFormat.WellKnown)]
        public DateTime StartExamTime { get; set; }

        /// <summary>
        /// Дата окончания выолнения КИМа
        /// </summary>
        [ProtoMember(7, DataFormat = DataFormat.WellKnown)]
        public DateTime StopExamTime { get; set; }

        /// <summary>
        /// Дата экспорта КИМа
        /// </summary>
        [ProtoMember(8, DataFormat = DataFormat.WellKnown)]
        public DateTime ExportTime { get; set; }
    }
    /// <summary>
    /// Technical description of the recording station, stored as free strings. Every member is
    /// optional on the wire; a null string is simply omitted and reads back as null, so consumers
    /// must not assume any field is present.
    /// </summary>
    [ProtoContract]
    public class MonitoringSystemInfo
    {
        /// <summary>
        /// Наименование ОС
        /// </summary>
        [ProtoMember(1)]
        public string OsName { get; set; }
        /// <summary>
        /// Разрядность ОС
        /// </summary>
        [ProtoMember(2)]
        public string OsBitType { get; set; }
        /// <summary>
        /// Версия ОС
        /// </summary>
        [ProtoMember(3)]
        public string OsVersion { get; set; }
        /// <summary>
        /// Номер обновления ОС
        /// </summary>
        [ProtoMember(4)]
        public string OsServicePack { get; set; }
        /// <summary>
        /// Наименование станции записи
        /// </summary>
        [ProtoMember(5)]
        public string StationName { get; set; }
        /// <summary>
        /// Версия станции записи
        /// </summary>
        [ProtoMember(6)]
        public string StationVersion { get; set; }
        /// <summary>
        /// Версия установленного .NET Framework
        /// </summary>
        [ProtoMember(7)]
        public string NetFrameworkVersion { get; set; }
        /// <summary>
        /// Дополнительная информация о системе
        /// </summary>
        [ProtoMember(8)]
        public string Other { get; set; }
    }
}
