/*
 * A DevExpress user control for a recording test area, arranged through layout items and groups.
 * It holds a microphone lookup, a sound-level progress bar, a picture, a player panel, five
 * buttons and a label. The lookup, progress bar, picture and export layout item are public fields,
 * so code outside the panel reaches them directly. The manager and two callbacks are supplied from
 * outside through settable properties.
 */
using System;
using DevExpress.XtraEditors;
using NLog;

namespace RecordStation.Panels.Common
{
    public class TestRecordPanel : XtraUserControl
    {
        /// <summary>
        /// Every instance asks NLog for the same logger name, so all panels write through one
        /// shared logger.
        /// </summary>
        Logger logger = LogManager.GetLogger("RecordPanel");
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private PlayerPanel playerPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// These four are public while the other controls are private, so outside code can read or
        /// change them without going through the panel.
        /// </summary>
        public DevExpress.XtraEditors.LookUpEdit lueTestMicro;
        public DevExpress.XtraEditors.ProgressBarControl pbcTestSoundLevel;
        public DevExpress.XtraEditors.PictureEdit pictureEdit;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlExportRecord;
        private SystemTimer timer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Nothing assigns a default, so it stays null until a caller sets it.
        /// </summary>
        public Classes.Manager.BaseManager Manager { get; set; }
        /// <summary>
        /// Both callbacks start null, so any code invoking them has to check first, for example
        /// with ?.Invoke.
        /// </summary>
        public Action OnSbNotValidated { get; set; }
        public Action OnSbValidated { get; set; }
    }
}
