/*
 * User control for the oral recording panel that builds its own OralManagerIs in the constructor
 * and reports that manager's OnAir flag through OnAirMode. It also keeps per-panel state: package,
 * result, part-record and speaker file paths, an ExamListStore, a fade flag and a playback timer.
 * Its controls are DevExpress tabs, grids, buttons, lookups and a checked list, along with two
 * PlayerPanel instances, a test-record panel, a system timer and an upload-progress panel.
 */
using System;
using System.Windows.Forms;
using App.Sentinels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using NLog;

namespace RecordStation
{
    public class OralRecordPanel : UserControl
    {
        /// <summary>
        /// Each extension includes its leading dot, so appending it to a bare name such as rec
        /// gives rec.wav with no separator needed.
        /// </summary>
        private const string WavExtension = ".wav";
        private const string PackExtension = ".pack";
        private const string PartExtension = ".part";
        private const string logclass = "OralRecordPanel";
        
        /// <summary>
        /// Static, so all OralRecordPanel instances share one NLog logger named after this class.
        /// </summary>
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private string packNameFull;
        private string resultNameFull;
        /// <summary>
        /// Set in the constructor, so OnAirMode can read it from the moment the panel exists.
        /// </summary>
        private RecordStation.Classes.Manager.OralManagerIs iOralManager;
        /// <summary>
        /// Starts at 1, whereas the same-named field in OralRecordPanelGia9 keeps the int default
        /// of 0.
        /// </summary>
        private int flagIndex = 1;
        private string partRecordFile;
        private string partRecordsFile;
        private string speakersFile;
        /// <summary>
        /// ExamListStore's Log reads a static list, so its text is the same for every store
        /// instance, not just this one.
        /// </summary>
        private ExamListStore rManager;
        private bool fadedOut;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so any handler that
        /// updates controls here must marshal to the UI thread with Invoke or BeginInvoke.
        /// </summary>
        private System.Timers.Timer playerTimer;
        /// <summary>
        /// Captured when the panel object is constructed, so until reassigned it holds construction
        /// time rather than any playback moment.
        /// </summary>
        private DateTime sliderDateTime = DateTime.Now;
        
        private System.ComponentModel.IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabPageSpeakers;
        private XtraTabPage tabPageSendPackage;
        private GridControl gridControl9;
        private GridView gridView9;
        private SimpleButton btnUpld1;
        private SimpleButton btnUpld2;
        private SimpleButton btn_fln;
        private XtraTabPage xtraTabPage2;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private SimpleButton btnEndEx;
        private SimpleButton btnBegEx;
        private ProgressBarControl progressBarControl1;
        private GroupControl groupControl4;
        /// <summary>
        /// playerPanel1 and playerPanel2 are separate PlayerPanel instances, each with its own
        /// public Player, stream, record type and audio path.
        /// </summary>
        private RecordStation.PlayerPanel playerPanel1;
        private GridControl gridControl10;
        private GridView gridView10;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn21;
        private GroupControl groupControl1;
        private LabelControl btnRecordIndicator;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private DevExpress.XtraSplashScreen.SplashScreenManager waitPanel2;
        private XtraTabControl tabControl1;
        private XtraTabPage tabPageSetDefault;
        private SimpleButton btnUpld11;
        private SimpleButton btnStartTrainingWork;
        private SimpleButton btnStopTrainingWork;
        private SimpleButton btnUpdateLoadCat;
        private SimpleButton btnExamsThatLoaded;
        private LabelControl labelControl7;
        private TextEdit edittextpartfio;
        private GridControl gridControl4;
        private GridView gridView3;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridView gridView4;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn38;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private SimpleButton buttonPCBClose;
        private XtraTabPage xtraTabPage4;
        private GridView gridView5;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        private SimpleButton btn_fln2;
        private GroupControl groupControl2;
        private GroupControl groupControl7;
        private GroupControl groupControl8;
        private PlayerPanel playerPanel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private GroupControl groupControl3;
        private TextEdit mycodemsg;
        private GroupControl groupControl5;
        private LabelControl labelControl5;
        private SimpleButton btnSetMode2;
        private SimpleButton btnSetMode3;
        private GridColumn gridColumn6;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private Panel panel2;
        private LabelControl labelControl4;
        private SimpleButton btnSelectTestType;
        private LabelControl LabelControl3;
        private LookUpEdit cboTestType;
        private LookUpEdit cboSubj;
        private GroupControl groupControl6;
        private SimpleButton btn_seltestr1;
        private SimpleButton btn_seltestr2;
        private CheckedListBoxControl OSListBox;
        private RecordStation.Panels.Common.TestRecordPanel testRecordPanel;
        private RecordStation.Panels.Common.SystemTimer systemTimer;
        private RecordStation.Panels.UploadDataProgress uploadProgress;
        private SimpleButton btnEndExam;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        
        /// <summary>
        /// Only the manager is built here, a new OralManagerIs for each panel object.
        /// </summary>
        public OralRecordPanel()
        {
            iOralManager = new RecordStation.Classes.Manager.OralManagerIs();
        }
        
        /// <summary>
        /// Evaluated on every read, so it reports the manager's current OnAir value rather than one
        /// captured at construction.
        /// </summary>
        public bool OnAirMode => iOralManager.OnAir;
    }
}
