using System.Drawing;
using System.Windows.Forms;

namespace RecordStation
{
    public class MicrophoneBar : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl progress;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        
        /// <summary>
        /// Reads the bar's current edit value through ConvertTo with 0 as the fallback.
        /// </summary>
        public int SoundValue
        {
            get => progress.EditValue.ConvertTo(0);
            set
            {
                progress.EditValue = value;
                // Repaints both controls at once instead of waiting for the next paint message.
                progress.Refresh();
                pictureEdit1.Refresh();
            }
        }
        
        /// <summary>
        /// Start and end are set to the same colour so the bar is one solid colour.
        /// </summary>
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
