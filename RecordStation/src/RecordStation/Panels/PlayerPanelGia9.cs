/*
 * Partial user control that plays a recording's audio Stream through a Player, with a play tile, a
 * position track bar and a time label. It implements DevExpress IAnyControlEdit and exposes
 * EditValueChanged. Position updates use System.Timers.Timer, which raises Elapsed on a
 * thread-pool thread, so handlers that touch controls must marshal to the UI thread.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.CustomEditor;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace RecordStation.Panels
{
    public partial class PlayerPanelGia9 : UserControl, IAnyControlEdit
    {
        #region Параметры

        /// <summary>
        /// Аудиоданные записи
        /// </summary>
        public Stream AudioData { get; set; }

        /// <summary>
        /// Таймер обновления позиции воспроизведения
        /// </summary>
        Timer _progressTimer;

        /// <summary>
        /// Плэйер для воспроизведения записи
        /// </summary>
        public Player player;

        public event EventHandler EditValueChanged;

        #endregion

        #region Элементы управления

        IContainer components;

        TileBar tileBarPlay;

        TileBarGroup tileBarGroupPlay;

        TileBarItem tileBarItemPlay;

        TrackBarControl trackBarPosition;

        LabelControl labelTime;

        #endregion
    }
}
