/*
 * Dialog form with a message label and two tile buttons, holding an Action callback for the "yes"
 * choice and a flag for whether the form is shown.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RecordStation.Forms
{
    public class NextForm : Form
    {
        /// <summary>
        /// Действие "Да"
        /// </summary>
        public Action OnYesAction;

        /// <summary>
        /// Форма показана / скрыта
        /// </summary>
        bool _isShown;

        /// <summary>
        /// The setter only stores the value, so setting this flag does not show or hide the form by
        /// itself.
        /// </summary>
        public bool IsShown
        {
            get { return _isShown; }
            set { _isShown = value; }
        }

        #region Элементы управления

        IContainer components;

        LabelControl labelMessage;

        TileBar tileBarButtons;

        TileBarGroup tileBarGroupButtons;

        TileBarItem tileBarItemYes;

        TileBarItem tileBarItemNo;

        #endregion
    }
}
