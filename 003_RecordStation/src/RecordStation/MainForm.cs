using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using KASYS;
using VpSdk;
using RecordStation.Panels;
using RecordStation.Classes;
using RecordStation.DBModel;
using NLog;
using RecordStation.Crypto;
using RecordStation.Vidicam.DirectShow;

namespace RecordStation
{
    public class MainForm : Form
    {
        /// <summary>
        /// One static logger for all MainForm instances, named after this class by NLog.
        /// </summary>
        private static Logger log = LogManager.GetCurrentClassLogger();

        #region private vars

        /// <summary>
        /// WinForms timer, so its Tick runs on the UI thread and can update the panels without
        /// Invoke.
        /// </summary>
        System.Windows.Forms.Timer slideshowTimer;

        private bool fixColumns;

        private OralRecordPanel recordOralPanel;

        private OralRecordPanelGia9 recordOralPanelGia;

        private OralRecordPanelGia9 recordOralPanelGiaTask5;

        System.ComponentModel.IContainer components = null;

        private ExamTypePanel examTypePanel;
        #endregion
    }
}
