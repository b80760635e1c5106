/*
 * A user control with a track bar, play, pause and stop buttons and a time label, holding a public
 * Player plus its own audio stream, record type and path through pass-through properties.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NLog;

namespace RecordStation
{
    public class PlayerPanel : UserControl
    {
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private Stream m_Stream;
        private System.Timers.Timer m_Timer;
        public Player player;
        private RecordStation.Enums.RecordType iRecordType;
        /// <summary>
        /// Public and also wrapped by AudioPath, so both routes read and write the same value.
        /// </summary>
        public string audioPath;
        
        private System.ComponentModel.IContainer components;
        private TrackBarControl trackBar1;
        private SimpleButton btnPause;
        private SimpleButton btnStop;
        private SimpleButton btnPlay;
        private LabelControl timerLabel;
        
        public Stream AudioStream { get => m_Stream; set => m_Stream = value; }
        public RecordStation.Enums.RecordType RecordType { get => iRecordType; set => iRecordType = value; }
        public string AudioPath { get => audioPath; set => audioPath = value; }
    }
}
