using System;
using MFtcUtils.Digest.Enumerators;
using ProtoBuf;
using RecordStation.Enums;

namespace RecordStation.Classes
{
    /// <summary>
    /// ProtoMember numbers are the stored format. Never renumber or reuse one, or data already
    /// saved would be read into the wrong fields.
    /// </summary>
    [ProtoContract]
    public class AnswerGia9
    {
        [ProtoMember(1)] public int Id { get; set; }
        [ProtoMember(2)] public int TaskId { get; set; }
        [ProtoMember(3)] public byte[] AudioData { get; set; }
        [ProtoMember(4)] public TimeSpan AudioLenght { get; set; }
        /// <summary>
        /// A Guid is 16 bytes, the same size as an MD5 digest, so the hash fits here exactly.
        /// </summary>
        [ProtoMember(5)] public Guid AudioWavMd5Hash { get; set; }
    }

    [ProtoContract]
    public class BackgroundRecord
    {
        [ProtoMember(1)] public DateTime StartTime { get; set; }
        /// <summary>
        /// An int, so one background record can count at most int.MaxValue bytes.
        /// </summary>
        [ProtoMember(2)] public int BytesCount { get; set; }
    }

    public class KimStep
    {
        /// <summary>
        /// Номер вопроса в бланке устной речи
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Номер страницы в файле с КИМ. 
        /// </summary>
        public int PdfNumber { get; set; }

        /// <summary>
        /// Время, отведенное на реплику / вопрос / проз. чтение / мон.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Файл-образец для многоступенчатых заданий (заявки-ответы и проч.)
        /// </summary>
        public byte[] AudioData { get; set; }

        /// <summary>
        /// Тип шага
        /// </summary>
        public StepType StepType { get; set; }
    }

    /// <summary>
    /// Not a proto contract, so it is never serialized. ExamDate is kept as text.
    /// </summary>
    public class LoadExam
    {
        public int SchoolCode { get; set; }

        public string ExamDate { get; set; }

        public string ExamSubjectName { get; set; }

        public string FilePath { get; set; }

        public SubjectsEnumGIA9 Subject { get; set; }
    }

    /// <summary>
    /// New settings need a fresh, unused ProtoMember number so older saved settings still load.
    /// </summary>
    [ProtoContract]
    public class Settings
    {
        [ProtoMember(1)] public string AuditoryCode { get; set; }
        [ProtoMember(2)] public string Password { get; set; }
        [ProtoMember(3)] public string SchoolCode { get; set; }
        [ProtoMember(4)] public string OrganizerPassword { get; set; }
        [ProtoMember(5)] public string StationNumber { get; set; }
        [ProtoMember(6)] public string AudiencePlace { get; set; }
        [ProtoMember(7)] public string RecordStationVersion { get; set; }
        [ProtoMember(8)] public string LicenseDate { get; set; }

        /// <summary>
        /// Операционный режим станции 
        /// (прием КИМ - 1, запись - 2)
        /// </summary>
        [ProtoMember(9)] public int OperatingMode { get; set; } = 1;

        [ProtoMember(10)] public DateTime LastDeleteRequest { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Starts as Guid.Empty, so an ID that was never assigned can be found by comparing with
        /// Guid.Empty.
        /// </summary>
        [ProtoMember(11)] public Guid StationID { get; set; } = Guid.Empty;

        /// <summary>
        /// Статус резервной станции (0 - основная / 1 - резервная)
        /// </summary>
        [ProtoMember(12)]
        public int ReserveStatus { get; set; }

    }
}
