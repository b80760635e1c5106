using KimUtils.eKim;
using System;
using System.Collections.Generic;
using System.Timers;
using RecordStation.Classes.Model;

namespace RecordStation.Classes.Manager
{
    #region Oral manager gia9

    public class OralManagerGia9 : BaseManager
    {
        /// <summary>
        ///     Station identifier in this app instance and database
        /// </summary>
        public Guid StationID { get; set; }

        private const string AUDIO_FILE_FORMAT = ".wav";

        private const string PACK_FILE_FORMAT = ".pack9";

        private const string PART_FILE_FORMAT = ".part9";

        private const string KTG_FILE_FORMAT = ".ktg";

        private const string KZE_FILE_FORMAT = ".kze";

        private const string TAG = nameof(OralManagerGia9);

        private ParticipantOfflineGia9 _currentParticipant;

        private ParticipantDataPackGia9 _currentPack;

        private List<ParticipantDataPackGia9> _packList;

        /// <summary>
        ///     Current participant
        /// </summary>
        public ParticipantOfflineGia9 CurrentParticipant
        {
            get { return _currentParticipant; }
            set
            {
                _currentParticipant = value;
                ParticipantRecorder.ReSetCollections();
                BackgroundRecorder.ReSetCollections();
            }
        }

        /// <summary>
        ///     Current pack of the call job
        /// </summary>
        public ParticipantDataPackGia9 CurrentPack => _currentPack;

        /// <summary>
        ///     List of packs
        /// </summary>
        public List<ParticipantDataPackGia9> PackList
        {
            get { return _packList; }
            set { _packList = value; logger.Debug($@"{TAG}: setPackList: {value}"); }
        }

        /// <summary>
        ///     This callback method is used by GiaRecordTimerTick method to test if the participant has started talking.
        /// </summary>
        public Action OnStopParticipantRecord { get; set; }


        private Action<string> _onEmergencyStop;
        private Action _onEmergencyStopKimRecord;

        public EKim KimEngine;

        /// <summary>
        ///     Emergency stop all recordings and playing samples
        /// </summary>
        public Action<string> OnEmergencyStop
        {
            get { return _onEmergencyStop + (msg => logger.Error(msg)); }
            set
            {
                _onEmergencyStop = (msg) =>
                {
                    value?.Invoke(msg);
                };
            }
        }

        public Action OnEmergencyStopKimRecord
        {
            get { return _onEmergencyStopKimRecord + (() => logger.Error($"{TAG}: Emergency stop due to KIM is unavailable!")); }
            set { _onEmergencyStopKimRecord = value; }
        }

        /// <summary>
        ///     Timer for the belated KIM record
        /// </summary>
        public Timer KimRecordTimer { get; set; }

        /// <summary>
        ///     Volume level of participant recorder
        /// </summary>
        public float VolumeLevel { get; set; }

        public List<Player> PlayerList { get; set; }

        /// <summary>
        ///     If the participant has started speaking
        /// </summary>
        public bool ParticipantRecorderOnAir
        {
            get { return ParticipantRecorder.OnAir; }
        }

        /// <summary>
        /// 在设备测试面板记录使用，EVP总时长
        /// </summary>
        public Timer EvpDurationTimer { get; set; }

        /// <summary>
        /// EVP 进度条计时器
        /// </summary>
        public Timer EvpProgressTimer { get; set; }
    }

    #endregion
}
