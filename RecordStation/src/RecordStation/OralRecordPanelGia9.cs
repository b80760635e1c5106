/*
 * User control for the Gia9 oral exam flow that builds its own OralManagerGia9 in the constructor
 * and exposes that manager's OnAir flag as OnAirMode, along with a settable LicenseDate string and
 * OperationMode. Private state holds the station identifier and the package, result, records, temp
 * and part-record file paths. It also holds pre-start and finished flags, the participant and
 * their data pack, a stop time and a result bitmap rectangle. Its controls pair DevExpress tabs
 * and grids with a NavigationFrame and dedicated barcode, microphone-test, start, viewing,
 * participant-records and end-exam panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace RecordStation
{
    public class OralRecordPanelGia9 : UserControl
    {
        #region Поля.
        
        /// <summary>
        /// Static, so every instance shares one logger that NLog names after this class.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        
        private const string logclass = "OralRecordPanelGia9";
        
        /// <summary>
        /// A private auto-property, readable and writable only within this class, with no named
        /// field behind it.
        /// </summary>
        private Guid StationID { get; set; }
        
        /// <summary>
        /// Typed as OralManagerGia9, unlike OralRecordPanel, which builds an OralManagerIs.
        /// </summary>
        private RecordStation.Classes.Manager.OralManagerGia9 iOralManager;
        
        private string packNameFull;
        
        private string resultNameFull;
        
        private string recordsFile;
        
        private bool preStart;
        
        /// <summary>
        /// readonly, so it can be set only in a field initializer or a constructor and never
        /// changes after construction.
        /// </summary>
        private readonly bool IsGIA9;
        
        private string pathFileTemp;
        
        private string beginFileRecord;
        
        private string partRecordFile;
        
        private string partRecordsFile;
        
        /// <summary>
        /// Starts at the int default of 0, while OralRecordPanel initializes its flagIndex to 1, so
        /// logic shared between the two panels must not assume the same first value.
        /// </summary>
        private int flagIndex;
        
        /// <summary>
        /// Информация об участнике экзамена.
        /// </summary>
        private RecordStation.Classes.Model.ParticipantOfflineGia9 participant;
        
        /// <summary>
        /// Информация об участнике экзамена.
        /// </summary>
        private RecordStation.Classes.Model.ParticipantDataPackGia9 partDataPack;
        
        /// <summary>
        /// A value-type Rectangle, so it is never null, and copying it copies the coordinates
        /// rather than sharing them.
        /// </summary>
        private Rectangle resultBitmapRectangle;
        
        private bool examFinished;
        
        #endregion
        
        /// <summary>
        /// Builds a fresh OralManagerGia9 for each panel object.
        /// </summary>
        public OralRecordPanelGia9()
        {
            iOralManager = new RecordStation.Classes.Manager.OralManagerGia9();
        }
        
        #region Свойства.
        
        /// <summary>
        /// Stored as a plain string, so setting it does no date parsing or validation.
        /// </summary>
        public string LicenseDate { get; set; }
        
        /// <summary>
        /// Read on every access, so it follows the manager's current OnAir value.
        /// </summary>
        public bool OnAirMode => iOralManager.OnAir;
        
        /// <summary>
        /// DateTime is a value type, so until assigned this holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime stopTime;
        
        private RecordStation.Enums.OperationMode _OperationMode;
        
        /// <summary>
        /// Plain pass-through to _OperationMode with no change notification, so setting it triggers
        /// nothing by itself.
        /// </summary>
        public RecordStation.Enums.OperationMode OperationMode
        {
            get { return _OperationMode; }
            set { _OperationMode = value; }
        }
        
        #endregion
        
        private const int TimeoutDuration= 30;
        
        #region Контролы.
        
        private System.ComponentModel.IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabPageSpeakers;
        private DevExpress.XtraSplashScreen.SplashScreenManager waitPanel1;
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
        private SimpleButton btn_fln2;
        private GroupControl groupControl2;
        private GroupControl groupControl7;
        /// <summary>
        /// A PlayerPanel whose public player field and AudioPath property let this panel reach
        /// playback state directly.
        /// </summary>
        private PlayerPanel playerPanel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private SimpleButton simpleButton2;
        private XtraTabPage xtraTabPage2;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private SimpleButton simpleButton4;
        private LabelControl labelControl6;
        private TextEdit mycodemsg;
        private DevExpress.XtraBars.Navigation.TileBar tileBar3;
        private TileBarGroup tileBarGroup1;
        private TileBarItem tileBarItem5;
        private TileBarItem tileBarItem6;
        private RecordStation.Panels.VolumePanel volumePanel;
        /// <summary>
        /// Typed as a NavigationFrame, the DevExpress container that shows one NavigationPage at a
        /// time, although its name ends in Page.
        /// </summary>
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationPageMain;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageSettings;
        private TileBarItem tileItem1;
        private TileBarItem tileItem2;
        private TileBarItem tileItem3;
        private TileBarItem tileItem4;
        private TileBarItem tileItem5;
        private TileBar tileBar2;
        private TileBarGroup tileBarGroup2;
        private TileBarItem tileItem9;
        private TileBar tileBar1;
        private TileBarGroup tileBarGroup3;
        private TileBarItem tileItemChord;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageMainMenu;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageBarcode;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageReplyRecorder;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageStartExam;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageExam;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageEndExam;
        private RecordStation.Panels.BarcodePanel barcodePanel2;
        private RecordStation.Panels.TestMicroPanel testMicroPanel1;
        private RecordStation.Panels.StartExamPanel startExamPanel1;
        private RecordStation.Panels.ExamViewingPanel examViewingPanel1;
        private TileBarItem tileBarItem7;
        private RecordStation.Panels.TestMicroPanel testMicroPanel2;
        private RecordStation.Panels.ParticipantRecordsPanel participantRecordsPanel1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageParticipantRecords;
        /// <summary>
        /// EndExamPanel reports its two tile clicks only through its OnExitExam and
        /// OnNewParticipant delegates, so those clicks do nothing until an owner assigns them.
        /// </summary>
        private RecordStation.Panels.EndExamPanel endExamPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private XtraTabPage xtraTabPage1;
        private GridControl gridControl9;
        private GridView gridView9;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit mycodeEdit;
        private LabelControl labelControl5;
        private TextEdit textEdit2;
        private GridColumn gridColumn9;
        private SimpleButton simpleButton1;
        private LookUpEdit cboOS;
        private LookUpEdit cboPart;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        /// <summary>
        /// Same UploadDataProgress type that OralRecordPanel keeps as uploadProgress.
        /// </summary>
        private RecordStation.Panels.UploadDataProgress uploadDataProgress1;
        private Panel panel1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private SimpleButton simpleButton3;
        private GridColumn gridColumn10;
        private PictureEdit pictureEdit1;
        private RecordStation.Panels.Common.TestRecordPanel testRecordPanel2;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        /// <summary>
        /// ToggleSwitch is a DevExpress on/off editor; its state lives in the control, not in a
        /// field of this panel.
        /// </summary>
        private ToggleSwitch toggleSwitchRelay;
        
        #endregion
    }
}
