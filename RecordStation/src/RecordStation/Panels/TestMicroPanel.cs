/*
 * Panel for a trial microphone check. It holds the oral manager, the named set number, a Player
 * for the trial recording stored at AudioPath, and two System.Timers.Timer fields. It has record,
 * play and next tiles with a progress bar, a time label and an emergency-stop callback that takes
 * a string.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using NLog;
using RecordStation.Classes.Manager;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace RecordStation.Panels
{
    public class TestMicroPanel : UserControl
    {
        #region Параметры

        /// <summary>
        /// Shared static NLog logger named after this class.
        /// </summary>
        static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Менеджер записи
        /// </summary>
        public OralManagerGia9 Manager { get; set; }

        /// <summary>
        /// Номер Именного комплекта экзаменационных материалов
        /// </summary>
        public int KimNumber { get; set; }

        /// <summary>
        /// Плэйер для воспроизведения пробной записи
        /// </summary>
        public Player player;

        /// <summary>
        /// Путь к пробной записи
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so handlers that update
        /// controls must marshal back to the UI thread.
        /// </summary>
        Timer _recordTimer;

        /// <summary>
        /// Separate timer instance from _recordTimer, so each can be started and stopped on its
        /// own.
        /// </summary>
        Timer _progressTimer;

        /// <summary>
        /// Действие по экстренной остановке
        /// </summary>
        public Action<string> OnEmergencyStop;

        #endregion

        #region Элементы управления

        IContainer components;

        TileBar tileBarButtons;

        TileBarGroup tileBarGroupButtons;

        TileBarItem tileBarItemRecord;

        TileBarItem tileBarItemPlay;

        TileBarItem tileBarItemNext;

        LabelControl labelHeader;

        LabelControl labelRecordCaption;

        LabelControl labelKimNumber;

        LabelControl labelBarcode;

        ProgressBarControl progressBarRecord;

        LabelControl labelTime;

        #endregion
    }
}
