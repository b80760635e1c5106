/*
 * Holds state for recording audio through NAudio's WaveInEvent: an on-air flag, the record path, a
 * WaveReadWriter and a level indicator. Its callbacks, for level changes, normal completion and
 * emergency stop, are exposed through settable properties.
 */
using System;
using NAudio.Wave;
using NLog;

namespace RecordStation
{
    public class Recorder
    {
        private const string logclass = "Recorder";
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        public int indicator;
        
        public Action<int> IndicatorChanged;
        private Action RecordCompleted;
        private Action EmergencyRecordStopped;
        private bool m_OnAir;
        private WaveInEvent m_Recorder;
        private RecordStation.AudioEngine.WaveReadWriter m_waveFileReadWrite;
        private string m_RecordPath;
        private bool canCalculateIndicator;
        
        public Action RecordIsOver { get => RecordCompleted; set => RecordCompleted = value; }
        public Action EmergencyStop { get => EmergencyRecordStopped; set => EmergencyRecordStopped = value; }
        public bool OnAir => m_OnAir;
        /// <summary>
        /// Reads the format from m_Recorder on each access, so the WaveInEvent must exist first.
        /// </summary>
        public WaveFormat WaveFormat => m_Recorder.WaveFormat;
        public string RecordPath => m_RecordPath;

        /// <summary>
        /// Clears what the recorder holds for the previous participant: its level indicator.
        /// </summary>
        public void ReSetCollections()
        {
            indicator = 0;
        }
    }
}
