/*
 * Main window that opens on an exam type choice panel and, through two callbacks set on that
 * panel, swaps in the oral recording panel for the final interview or the Gia9 recording panel.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;


using DevExpress.XtraEditors;

using RecordStation.Panels;
using RecordStation.Classes;
using NLog;

namespace RecordStation
{
    public class MainForm : Form
    {
        private static Logger log = LogManager.GetCurrentClassLogger();

        #region private vars

        System.Windows.Forms.Timer slideshowTimer;

        private bool fixColumns;

        private OralRecordPanel recordOralPanel;

        private OralRecordPanelGia9 recordOralPanelGia;

        private OralRecordPanelGia9 recordOralPanelGiaTask5;

        System.ComponentModel.IContainer components = null;

        private ExamTypePanel examTypePanel;
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the record panel of the chosen exam type in place of the choice.
        /// </summary>
        private void ShowRecordPanel(Control recordPanel)
        {
            // All three panels are docked to fill the same client area, so the choice panel must
            // be hidden for the chosen record panel to take its place without overlap.
            examTypePanel.Visible = false;
            recordPanel.Visible = true;
        }

        private void InitializeComponent()
        {
            this.examTypePanel = new RecordStation.Panels.ExamTypePanel();
            this.recordOralPanel = new RecordStation.OralRecordPanel();
            this.recordOralPanelGia = new RecordStation.OralRecordPanelGia9();
            this.SuspendLayout();
            // 
            // examTypePanel
            // 
            this.examTypePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.examTypePanel.Name = "examTypePanel";
            this.examTypePanel.OnFinalInterviewSelected = () => this.ShowRecordPanel(this.recordOralPanel);
            this.examTypePanel.OnGia9Selected = () => this.ShowRecordPanel(this.recordOralPanelGia);
            // 
            // recordOralPanel
            // 
            this.recordOralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordOralPanel.Name = "recordOralPanel";
            this.recordOralPanel.Visible = false;
            // 
            // recordOralPanelGia
            // 
            this.recordOralPanelGia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordOralPanelGia.Name = "recordOralPanelGia";
            this.recordOralPanelGia.Visible = false;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.examTypePanel);
            this.Controls.Add(this.recordOralPanel);
            this.Controls.Add(this.recordOralPanelGia);
            this.Name = "MainForm";
            this.ResumeLayout(false);
        }
    }
}
