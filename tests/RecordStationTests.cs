/*
 * Round-trips the station's data packs, monitoring pack and settings through
 * ProtoBufSerializeHelper and checks that subtypes, nested lists, byte arrays, TimeSpans and dates
 * come back intact. It also checks the two static status-code mappers, and the oral managers for
 * participant assignment, recorder reset and emergency-stop handling. The manager tests reach
 * inherited recorders through small subclasses and capture NLog output in memory by replacing the
 * global logging configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KimUtils;
using KimUtils.Aes;
using KimUtils.Rsa;
using NLog;
using NLog.Config;
using NLog.Targets;
using RecordStation;
using RecordStation.Classes;
using RecordStation.Classes.Manager;
using RecordStation.Classes.Model;
using RecordStation.Forms;
using Xunit;

namespace Tests
{
    public class RecordStationTests
    {
        /// <summary>
        /// A fixed DateTime with Kind Unspecified, so a round trip can be compared with exact
        /// equality and not only as an instant.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 20, 9, 30, 0);

        /// <summary>
        /// Serializes and then deserializes as T; when T is a base type, any subtype that comes
        /// back must have been carried in the serialized data itself.
        /// </summary>
        private static T RoundTrip<T>(T value) => ProtoBufSerializeHelper.Deserialize<T>(ProtoBufSerializeHelper.Serialize(value));

        [Fact]
        public void DataPacks_ComeBackWhole_AsTheirSubtype()
        {
            ParticipantDataPackGia9 gia9 = new ParticipantDataPackGia9
            {
                GUID = Guid.NewGuid(), Region = 77, ExamDate = Day, StationNumber = "3", OperatingMode = 1,
                GlobalAudioData = new List<BackgroundRecord> { new BackgroundRecord { StartTime = Day, BytesCount = 10 } },
                KimPack = new EKimAES(new byte[] { 9 })
                {
                    kimAes = new KimAES { Region = 77, KimToVariant = new List<KimToVariant> { new KimToVariant { KimNo = "10001004", VariantCode = 101 } } }
                },
                Participants = new List<ParticipantOfflineGia9>
                {
                    new ParticipantOfflineGia9
                    {
                        ID = 4, KimNumber = 10001004, SchoolCode = 12, StartExamTime = Day,
                        Answers = new List<AnswerGia9> { new AnswerGia9 { TaskId = 2, AudioData = new byte[] { 1, 2 }, AudioLenght = TimeSpan.FromSeconds(5) } },
                        Blanks = new List<Blank> { new Blank { NumInSet = 1, Number = "b1" } }
                    }
                }
            };

            // The pack is declared as the base ParticipantDataPack, so IsType passing shows the
            // Gia9 subtype survived along with its fields.
            ParticipantDataPackGia9 back = Assert.IsType<ParticipantDataPackGia9>(RoundTrip<ParticipantDataPack>(gia9));

            Assert.Equal(gia9.GUID, back.GUID);
            Assert.Equal(Day, back.ExamDate);
            Assert.Equal(10, back.GlobalAudioData[0].BytesCount);
            // The byte array given to the EKimAES constructor is expected to come back as
            // privateKey.
            Assert.Equal(new byte[] { 9 }, back.KimPack.privateKey);
            Assert.Equal("10001004", back.KimPack.kimAes.KimToVariant[0].KimNo);
            ParticipantOfflineGia9 participant = back.Participants[0];
            Assert.Equal(12, participant.SchoolCode);
            Assert.Equal(new byte[] { 1, 2 }, participant.Answers[0].AudioData);
            Assert.Equal(TimeSpan.FromSeconds(5), participant.Answers[0].AudioLenght);
            Assert.Equal("b1", participant.Blanks[0].Number);

            // The Is pack checks the second ParticipantDataPack subtype, including a string array
            // and a TimeSpan on its participant.
            ParticipantDataPackIs final = new ParticipantDataPackIs
            {
                GovernmentCode = 5, SubjectName = "S",
                Participants = new List<ParticipantOfflineIs> { new ParticipantOfflineIs { Surname = "Ivanov", Cval = new[] { "1", "2" }, AudioDataLength = TimeSpan.FromMinutes(2) } }
            };
            ParticipantDataPackIs finalBack = Assert.IsType<ParticipantDataPackIs>(RoundTrip<ParticipantDataPack>(final));
            Assert.Equal(5, finalBack.GovernmentCode);
            Assert.Equal(new[] { "1", "2" }, finalBack.Participants[0].Cval);
            Assert.Equal(TimeSpan.FromMinutes(2), finalBack.Participants[0].AudioDataLength);
            // A participant serialized on its own through the base ParticipantOffline must also
            // come back as its subtype.
            Assert.IsType<ParticipantOfflineIs>(RoundTrip<ParticipantOffline>(finalBack.Participants[0]));
        }

        [Fact]
        public void MonitoringPack_KeepsItsPartsAndTheInstantOfItsDates()
        {
            // A protobuf Timestamp is a UTC instant; protobuf-net writes a local DateTime's wall-clock time as is.
            DateTime now = DateTime.UtcNow;
            // Three DateTime fields, one of them inside a list element, are each checked below as
            // instants.
            MonitoringPack pack = new MonitoringPack
            {
                StationID = "st", ExamDate = now, TechPrepDate = now.AddDays(-1), EndExamStatus = 1,
                MonitoringPartlist = new List<MonitoringPart> { new MonitoringPart { KimNumber = 10001004, StartExamTime = now } },
                SystemInfo = new MonitoringSystemInfo { OsName = "Linux" }
            };

            MonitoringPack back = RoundTrip(pack);

            // Calling ToUniversalTime on the result makes the check independent of the Kind the
            // deserializer returns; for a value already in UTC it changes nothing.
            Assert.Equal(now, back.ExamDate.ToUniversalTime());
            Assert.Equal(now.AddDays(-1), back.TechPrepDate.ToUniversalTime());
            Assert.Equal(now, back.MonitoringPartlist[0].StartExamTime.ToUniversalTime());
            Assert.Equal(10001004, back.MonitoringPartlist[0].KimNumber);
            Assert.Equal("Linux", back.SystemInfo.OsName);
            Assert.Equal(1, back.EndExamStatus);
        }

        [Fact]
        public void Settings_KeepValues_AndDefaults()
        {
            // A fresh Settings must come back with OperatingMode 1 rather than 0, so that non-zero
            // default has to survive serialization.
            Settings defaults = RoundTrip(new Settings());
            Assert.Equal(1, defaults.OperatingMode);
            Assert.Equal(Guid.Empty, defaults.StationID);
            Assert.Equal(DateTime.MinValue, defaults.LastDeleteRequest);

            // Every value set here differs from the defaults checked above, so each assert shows a
            // value that was really written and read.
            Settings settings = RoundTrip(new Settings { OperatingMode = 2, StationID = Guid.NewGuid(), AuditoryCode = "0101", LastDeleteRequest = Day, ReserveStatus = 1 });
            Assert.Equal(2, settings.OperatingMode);
            Assert.NotEqual(Guid.Empty, settings.StationID);
            Assert.Equal("0101", settings.AuditoryCode);
            Assert.Equal(Day, settings.LastDeleteRequest);
            Assert.Equal(1, settings.ReserveStatus);
        }

        [Fact]
        public void StatusCodes_MapListedCodes_AndOthersToMinusOne()
        {
            // Only specific inputs are checked: two listed codes and one unlisted code, which maps
            // to -1.
            Assert.Equal(-23, EndExamStatusDialog.MapStateCode(42));
            Assert.Equal(-9, EndExamStatusDialog.MapStateCode(64));
            Assert.Equal(-1, EndExamStatusDialog.MapStateCode(0));
            Assert.Equal(-12, WaitForm1.ComputeStatusCode(49));
            Assert.Equal(-28, WaitForm1.ComputeStatusCode(71));
            // A negative input is treated as unlisted, and gives -1.
            Assert.Equal(-1, WaitForm1.ComputeStatusCode(-49));
        }

        /// <summary>
        /// Exists only so the test can read the inherited ParticipantRecorder and
        /// BackgroundRecorder through public properties.
        /// </summary>
        private class Gia9Manager : OralManagerGia9
        {
            public Recorder Participant => ParticipantRecorder;
            public Recorder Background => BackgroundRecorder;
        }

        private class IsManager : OralManagerIs
        {
            public Recorder Participant => ParticipantRecorder;
            public Recorder Background => BackgroundRecorder;
        }

        [Fact]
        public void Managers_StoreTheParticipant_AndResetBothRecorders()
        {
            Gia9Manager gia9 = new Gia9Manager();
            // The indicators are set to non-zero values first, so the later zero shows that
            // assigning a participant reset both recorders.
            gia9.Participant.indicator = 5;
            gia9.Background.indicator = 7;
            ParticipantOfflineGia9 participant = new ParticipantOfflineGia9();
            gia9.CurrentParticipant = participant;
            Assert.Same(participant, gia9.CurrentParticipant);
            // With 5 and 7 set beforehand, a sum of 0 shows that neither indicator kept its value.
            Assert.Equal(0, gia9.Participant.indicator + gia9.Background.indicator);
            Assert.False(gia9.ParticipantRecorderOnAir);

            IsManager final = new IsManager();
            final.Participant.indicator = 5;
            final.Background.indicator = 7;
            final.CurrentParticipant = new ParticipantOfflineIs { Surname = "Ivanov" };
            Assert.Equal("Ivanov", final.CurrentParticipant.Surname);
            Assert.Equal(0, final.Participant.indicator + final.Background.indicator);
        }

        [Fact]
        public void Managers_EmergencyStops_CallTheHandler_AndLog()
        {
            // The ${message} layout stores bare messages in log.Logs, and setting
            // LogManager.Configuration replaces logging for the whole process.
            MemoryTarget log = new MemoryTarget { Layout = "${message}" };
            LoggingConfiguration config = new LoggingConfiguration();
            config.AddRuleForAllLevels(log);
            LogManager.Configuration = config;
            List<string> calls = new List<string>();

            OralManagerGia9 gia9 = new OralManagerGia9 { OnEmergencyStop = msg => calls.Add("gia9 " + msg), OnEmergencyStopKimRecord = () => calls.Add("gia9 kim") };
            gia9.OnEmergencyStop("microphone lost");
            gia9.OnEmergencyStopKimRecord();
            // For OralManagerIs the handler is the separate EmergencyStop property, which
            // OnEmergencyStop is expected to call and also log with the class-name prefix checked
            // below.
            OralManagerIs final = new OralManagerIs { OnEmergencyStopKimRecord = () => calls.Add("is kim") };
            final.EmergencyStop = () => calls.Add("is stop");
            final.OnEmergencyStop("disk full");
            final.OnEmergencyStopKimRecord();

            // The order of the calls shows that each invocation reached its own handler
            // synchronously.
            Assert.Equal(new[] { "gia9 microphone lost", "gia9 kim", "is stop", "is kim" }, calls);
            Assert.Contains("microphone lost", log.Logs);
            Assert.Contains("OralManagerIs: Emergency stop due to disk full", log.Logs);
            // Both managers are expected to log the KIM-unavailable message, so it must appear
            // exactly twice.
            Assert.Equal(2, log.Logs.Count(l => l.EndsWith("Emergency stop due to KIM is unavailable!")));
        }
    }
}
