using KimUtils.Aes;
using System;
using System.Collections.Generic;
using RecordStation.Interfaces;
using ProtoBuf;
using KimUtils;

namespace RecordStation.Classes.Model
{
    /// <summary>
    /// Abstract base of the participant data packs. The ProtoInclude numbers 500 and 501 select the
    /// concrete subtype when reading and must stay fixed and distinct from the member tags; a new
    /// subtype needs a new ProtoInclude number. Tag 5 is not used here and should stay unused so
    /// that older data cannot be misread. Unlike the monitoring classes, the DateTime members carry
    /// no DataFormat, so they use protobuf-net's default DateTime encoding; the two schemes are not
    /// interchangeable. TestType uses 0 for ГИА9, so an unset value also reads as ГИА9.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(500, typeof(ParticipantDataPackIs))]
    [ProtoInclude(501, typeof(ParticipantDataPackGia9))]
    public abstract class ParticipantDataPack : IGuidProperty
    {
        /// <summary>
        /// Получает или задает GUID
        /// </summary>
        [ProtoMember(1)]
        public Guid GUID { get; set; }
    
        /// <summary>
        /// Получает или задает регион
        /// </summary>
        [ProtoMember(2)]
        public int Region { get; set; }
        /// <summary>
        /// Получает или задает код предмета
        /// </summary>
        [ProtoMember(3)]
        public int SubjectCode { get; set; }
        /// <summary>
        /// Получает или задает код образовательной организации
        /// </summary>
        [ProtoMember(4)]
        public int SchoolCode { get; set; }       
        /// <summary>
        /// Получает или задает имя предмета
        /// </summary>
        [ProtoMember(6)]
        public string SubjectName { get; set; }
        /// <summary>
        /// Получает или задает дату проведения экзамена
        /// </summary>
        [ProtoMember(7)]
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// Получает или задает код аудитории
        /// </summary>
        [ProtoMember(8)]
        public string AuditoryCode { get; set; }
       /// <summary>
       /// Дата создания пакета
       /// </summary>
        [ProtoMember(9)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// Дата последнего обновления пакета
        /// </summary>
        [ProtoMember(10)]
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// Дата закрытия пакета
        /// </summary>
        [ProtoMember(11)]
        public DateTime CloseTime { get; set; }
        /// <summary>
        /// Фоновые записи
        /// </summary>
        [ProtoMember(12)]
        public List<BackgroundRecord> GlobalAudioData { get; set; }
        /// <summary>
        /// Дата выгрузки
        /// </summary>
        [ProtoMember(13)]
        public DateTime ExportTime { get; set; }
        /// <summary>
        /// Дата технологического проведения
        /// </summary>
        [ProtoMember(14)]
        public DateTime TechnicalPreparation { get; set; }
        /// <summary>
        /// Тип экзамена (0-ГИА9, 1-ГИА11 и т.д.)
        /// </summary>
        [ProtoMember(15)]
        public int TestType { get; set; }
    }

    /// <summary>
    /// Each subtype keeps its own tag numbers starting at 1. These do not clash with the base tags
    /// because protobuf-net writes subtype fields inside the ProtoInclude sub-message.
    /// </summary>
    [ProtoContract]
    public class ParticipantDataPackIs : ParticipantDataPack
    {
        /// <summary>
        /// Участники
        /// </summary>
        [ProtoMember(1)]
        public List<ParticipantOfflineIs> Participants { get; set; }
        /// <summary>
        /// Код ОИВ 
        /// </summary>
        [ProtoMember(2)]
        public int GovernmentCode { get; set; }


    }
    /// <summary>
    /// KimPack holds an EKimAES value that is serialized within the pack. OperatingMode follows the
    /// same 0/1 codes as on ParticipantOfflineGia9, and zero is both the default and a valid mode.
    /// </summary>
    [ProtoContract]
    public class ParticipantDataPackGia9 : ParticipantDataPack
    {
        /// <summary>
        /// Экзаменуемые
        /// </summary>
        [ProtoMember(1)]
        public List<ParticipantOfflineGia9> Participants { get; set; }
        /// <summary>
        /// Тип шифрования
        /// </summary>
        [ProtoMember(2)]
        public EKimAES KimPack { get; set; }
        /// <summary>
        /// Номер станции
        /// </summary>
        [ProtoMember(3)]
        public string StationNumber { get; set; }
        /// <summary>
        /// Аудитория проведения
        /// </summary>
        [ProtoMember(4)]
        public string AudiencePlace { get; set; }
        /// <summary>
        /// Оперативный режим (0- станции, 1- давление КП)
        /// </summary>
        [ProtoMember(5)]
        public int OperatingMode { get; set; }

    }
}
