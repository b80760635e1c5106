using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using KimUtils.eKim;
using NLog;
using RecordStation.Classes;
using RecordStation.Classes.Manager;
using RecordStation.Classes.Model;
using RecordStation.Forms;
using RecordStation.Panels.Gia9;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;

namespace RecordStation.Panels
{
    /// <summary>
    /// Shows the exam task pages in pdfViewer, with answer timers, a record progress bar and a
    /// microphone level bar.
    /// </summary>
    public class ExamViewingPanel : UserControl
    {
        #region Параметры

        Variant _kimVariant;

        /// <summary>
        /// Write-only. The panel reads the variant only through _kimVariant, so callers cannot read
        /// it back from here.
        /// </summary>
        public Variant KimVariant
        {
            set { _kimVariant = value; }
        }

        static Logger _logger = LogManager.GetCurrentClassLogger();

        bool _isPlay;

        //Управление ВСЕМИ таймерами на КИМ
        public bool EnableTimers { get; set; } = false;

        /// <summary>
        /// Действие по окончанию работы панели (закрытию панели)
        /// </summary>
        private Action _onStop;

        public Action OnStop
        {
            get { return _onStop; }
            set { _onStop = value; }
        }

        /// <summary>
        /// Действие по экстренной остановке
        /// </summary>
        public Action OnEmergencyStop;

        /// <summary>
        ///Список вопросов и соответствующее им аудио из mfdb 
        /// </summary>
        List<KimStep> KimSteps { get; set; }

        #region Таймеры

        /// <summary>
        /// These handlers are kept as fields so the same delegate instances can later be removed
        /// from a timer's Elapsed event. A newly built lambda would not match, and the old handler
        /// would stay attached.
        /// </summary>
        ElapsedEventHandler _recordMpUpdateProgressBarHandler;

        ElapsedEventHandler _onRecordEndHandler;

        #endregion

        /// <summary>
        /// Плэйер для воспроизведения записей ответов
        /// </summary>
        Player _player;

        public NextForm DialogForm { get; set; }

        /// <summary>
        /// Менеджер записи
        /// </summary>
        public OralManagerGia9 manager;

        public ParticipantOfflineGia9 currentParticipant;

        /// <summary>
        /// Режим "Тестирования" без работы с формами прогресса ЕГЭ
        /// </summary>
        public bool TestMode { get; set; } = false;

        /// <summary>
        /// Defaults to 1, the same default as Settings.OperatingMode, where 1 is receiving KIM and
        /// 2 is recording.
        /// </summary>
        public int OperatingMode { get; set; } = 1;

        string _stepCaption;

        bool _isStepActive;

        int _stepIndex;

        #region Gia9

        bool OVZTimerSet { get; set; }

        #endregion
        #endregion

        #region Элементы управления

        IContainer components;

        Panel panelHeader;

        LabelControl labelHeader;

        LabelControl labelTask;

        LabelControl labelTime;

        Panel panelKim;

        PdfViewer pdfViewer;

        ProgressBarControl progressBarRecord;

        MicrophoneBar microphoneBar;

        CheckEdit checkEditOvz;

        AnswerTimerPanel answerTimerPanel;

        #endregion
    }
}
