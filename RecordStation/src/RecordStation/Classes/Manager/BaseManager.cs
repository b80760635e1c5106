using System.Collections.Generic;
using System.Windows.Forms;
using NAudio.CoreAudioApi;
using RecordStation.AudioEngine;
using RecordStation.Classes.Model;

namespace RecordStation.Classes.Manager
{
    #region Base Manager

    public abstract class BaseManager
    {
        public const string AUDIO_FILE_FORMAT = ".wav";

        protected const string PACK_FILE_FORMAT = ".pack";

        protected const string PART_FILE_FORMAT = ".part";

        private const string TAG = "BaseManager";

        public static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private string sBackgroundFileName;

        public string AppDataPath { get; }

        /// <summary>
        ///     List of recording devices to handle changes over time
        /// </summary>
        private MMDeviceCollection MmRecDevices { get; set; }

        /// <summary>
        ///     List of playing devices to handle changes over time
        /// </summary>
        private MMDeviceCollection MmPlayDevices { get; set; }

        /// <summary>
        ///     List of recording devices to handle changes over time
        /// </summary>
        public List<MyMMDevice> RecDevices { get; }

        /// <summary>
        ///     List of playing devices to handle changes over time
        /// </summary>
        public List<MyMMDevice> PlayDevices { get; }

        /// <summary>
        ///     Recorder for background sound
        /// </summary>
        protected Recorder BackgroundRecorder { get; set; }

        protected Recorder TestAndKimRecorder { get; set; }

        /// <summary>
        ///     Recorder for participant
        /// </summary>
        protected Recorder ParticipantRecorder { get; set; }

        /// <summary>
        ///     Play device for played test audio
        /// </summary>
        public MyMMDevice TestMyMMDevice { get; set; }

        /// <summary>
        ///     Play device for background sound
        /// </summary>
        public MyMMDevice BackgroundMyMMDevice { get; set; }

        public MyMMDevice ParticipantMyMMDevice { get; set; }

        public int TestVolume { get; set; }

        public int ParticipantVolume { get; set; }

        /// <summary>
        ///     Which test audio is played
        /// </summary>
        public ParticipantOffline TestAudio { get; set; }

        /// <summary>
        ///     If test audio handle routines are complete
        /// </summary>
        public bool TestAudioIsUnloaded { get; set; }

        /// <summary>
        ///     If all are ready and set for normal running state
        /// </summary>
        public bool OnAir { get; set; }

        /// <summary>
        ///     Creates the recorders; no audio device is opened here
        /// </summary>
        protected BaseManager()
        {
            BackgroundRecorder = new Recorder();
            TestAndKimRecorder = new Recorder();
            ParticipantRecorder = new Recorder();
        }
    }

    #endregion
}
