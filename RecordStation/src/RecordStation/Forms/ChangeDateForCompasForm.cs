/*
 * Window form laying out two DevExpress grids, for record files and a folder, in a split
 * container, with buttons to scan the folder, send data and delete a record, alongside participant
 * and pack list models.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Sentinels;

namespace RecordStation.Forms
{
    public class ChangeDateForCompasForm : Form
    {
        ParticipantListModel participantList;
        PackListModel packList;
        /// <summary>
        /// Created empty with the form, so it is not null before anything fills it.
        /// </summary>
        List<string> fileList = new List<string>();
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcRecordFilesList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gcFolder;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Button btnScanFolder;
        private System.Windows.Forms.Button btnSendDataToAC;
        private System.Windows.Forms.Button btnDeleteRecord;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    }
}
