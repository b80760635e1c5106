/*
 * User control for listening to one participant's recordings. It holds the selected participant,
 * the oral-part manager, a list of player panels with a list of labels, and a records path and
 * audio extension. These are laid out in a scrollable area inside a layout control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using RecordStation.Classes.Manager;
using RecordStation.Classes.Model;

namespace RecordStation.Panels
{
    public class ParticipantRecordsPanel : UserControl
    {

        #region Параметры

        /// <summary>
        /// Выбранный экзаменуемый
        /// </summary>
        ParticipantOfflineGia9 _part;

        /// <summary>
        /// Список плейеров 
        /// </summary>
        List<PlayerPanelGia9> _players;
        
        /// <summary>
        /// Labels kept alongside the player panels; this field does not tie each label to a player.
        /// </summary>
        List<System.Windows.Forms.Label> _testNumberes;

        /// <summary>
        /// Менеджер устной части
        /// </summary>
        OralManagerGia9 _manager;

        string _recordsPath;

        /// <summary>
        /// Расширение аудиофайла
        /// </summary>
        const string _datExt = ".wav";

        /// <summary>
        /// Выбранный экзаменуемый для прослушивания
        /// </summary>
        public ParticipantOfflineGia9 Participant
        {
            // Returns the stored participant unchanged.
            get { return _part; }
            // Only stores the reference; assigning a participant does not refresh the shown
            // records by itself.
            set { _part = value; }
        }

        /// <summary>
        /// Manager is a plain wrapper over _manager with no checks, so it may be null until set.
        /// </summary>
        public OralManagerGia9 Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }

        #endregion

        #region Элементы управления

        IContainer components;

        LabelControl labelHeader;

        LabelControl labelParticipant;

        /// <summary>
        /// Scrollable host for the record rows, so a long list can scroll instead of overflowing
        /// the panel.
        /// </summary>
        XtraScrollableControl scrollableRecords;

        LayoutControl layoutControl;

        LayoutControlGroup layoutControlGroupRoot;

        LayoutControlItem layoutControlItemHeader;

        LayoutControlItem layoutControlItemRecords;

        EmptySpaceItem emptySpaceItem;

        #endregion
    }
}
