/*
 * User control for starting the exam. It shows a header, a password prompt with an entry field, a
 * barcode label, an info label and a start tile. It holds the expected password, the start
 * callback, a password-correct flag and the work code.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RecordStation.Panels
{
    /// <summary>
    /// All four properties are plain auto-properties with no validation, and PasswordCorrect does
    /// not change by itself when Password is set.
    /// </summary>
    public class StartExamPanel : UserControl
    {
        #region Параметры

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Действие по нажатию кнопки начала
        /// </summary>
        public Action StartButtonAction { get; set; }

        /// <summary>
        /// Пароль введен верно
        /// </summary>
        public bool PasswordCorrect { get; set; }

        /// <summary>
        /// Код работы
        /// </summary>
        public string Barcode { get; set; }

        #endregion

        #region Элементы управления

        IContainer components;

        LabelControl labelHeader;

        LabelControl labelPassword;

        TextEdit textEditPassword;

        TileBar tileBarStart;

        TileBarGroup tileBarGroupStart;

        TileBarItem tileBarItemStart;

        LabelControl labelBarcode;

        LabelControl labelInfo;

        #endregion
    }
}
