/*
 * Holds playback state for one audio item on NAudio: a WaveOutEvent output, a WaveStream and raw
 * Stream, volume, length, position, record type and path. It also has public WhenStarted and
 * WhenStopped callbacks and a playStatus field. Every property is a plain pass-through except
 * SliderPositionEventHandler.
 */
using System.IO;
using NAudio.Wave;
using NLog;

namespace RecordStation
{
    public class Player
    {
        private const string logclass = "Player";
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private int m_AudioLength;
        private WaveOutEvent m_Player;
        private float m_Volume;
        private WaveStream m_WaveStream;
        private Stream m_Stream;
        private System.Timers.Timer m_PlayerTimer;
        public RecordStation.Enums.PlayStatus playStatus;
        
        public System.Action WhenStopped;
        public System.Action WhenStarted;
        private RecordStation.Enums.RecordType recordType;
        private string audioPath;
        
        public Stream AudioStream { get => m_Stream; set => m_Stream = value; }
        public int AudioLength { get => m_AudioLength; set => m_AudioLength = value; }
        public int AudioPosition { get; set; }
        public float Volume { get => m_Volume; set => m_Volume = value; }
        
        public System.Timers.ElapsedEventHandler SliderPositionEventHandler
        {
            // Write-only, and each assignment adds one more Elapsed subscriber rather than
            // replacing one; m_PlayerTimer must already exist.
            set => m_PlayerTimer.Elapsed += value;
        }
        
        public RecordStation.Enums.RecordType RecordType { get => recordType; set => recordType = value; }
        public string AudioPath { get => audioPath; set => audioPath = value; }
    }
}
