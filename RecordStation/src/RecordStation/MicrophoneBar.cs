/*
 * User control showing a sound level as a progress bar beside a 24-pixel picture docked left;
 * SoundValue sets the level and repaints both, and SoundValueColor makes the bar one flat color.
 */
using System.Drawing;
using System.Windows.Forms;
using KimUtils.ExtensionMethods;

namespace RecordStation
{
    public class MicrophoneBar : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl progress;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        
        public MicrophoneBar()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The Fill bar is added before the Left picture because docking is laid out from the
        /// last-added control back, so the picture takes its strip and the bar fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.progress = new DevExpress.XtraEditors.ProgressBarControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progress.Name = "progress";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(24, 24);
            // 
            // MicrophoneBar
            // 
            this.Controls.Add(this.progress);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "MicrophoneBar";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
        }
        
        public int SoundValue
        {
            get => progress.EditValue.ConvertTo(0);
            set
            {
                progress.EditValue = value;
                progress.Refresh();
                pictureEdit1.Refresh();
            }
        }
        
        public Color SoundValueColor
        {
            get => progress.Properties.EndColor;
            set
            {
                progress.Properties.StartColor = value;
                progress.Properties.EndColor = value;
            }
        }
    }
}
