/*
 * User control showing a header label, a description label and a progress bar. Header and
 * Description are plain auto-properties, so setting them does not update the labels by itself.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace RecordStation.Panels
{
    public class UploadDataProgress : UserControl
    {
        #region Параметры

        /// <summary>
        /// Заголовок
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public string Description { get; set; }

        #endregion

        #region Элементы управления

        IContainer components;

        LabelControl labelHeader;

        LabelControl labelDescription;

        ProgressBarControl progressBar;

        #endregion
    }
}
