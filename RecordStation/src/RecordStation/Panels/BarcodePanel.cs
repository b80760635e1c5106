using DevExpress.XtraEditors;
using KimUtils.Rsa;
using NLog;
using RecordStation.Classes.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RecordStation.Panels
{
    /// <summary>
    /// Takes the answer-sheet barcode, scanned or typed, and shows the matching variant and KIM
    /// number.
    /// </summary>
    public class BarcodePanel : UserControl
    {

        #region Параметры

        List<KimToVariant> _kimToVariantList;

        /// <summary>
        /// Соответствие обмена - вариант экзамена
        /// </summary>
        public List<KimToVariant> KimToVariantList
        {
            // Stores the caller's list reference, not a copy, so later changes to that list are
            // seen here.
            set { _kimToVariantList = value; }
        }

        /// <summary>
        /// Номер варианта
        /// </summary>
        public int VariantNumber { get; set; }

        /// <summary>
        /// Номер Именного комплекта экзаменационных материалов
        /// </summary>
        public int KimNumber { set; get; }

        /// <summary>
        /// Выбранный экзаменуемый
        /// </summary>
        public ParticipantOfflineGia9 part { set; get; }

        /// <summary>
        /// Пользовательский ввод штрих-кода варианта устно
        /// </summary>
        public Action<int, string> OnChangeBarcodeNumber;

        /// <summary>
        /// Действие после нажатия ввода (Enter)
        /// </summary>
        public Action OnEnterPressed;

        /// <summary>
        /// Barcode passes this field through with no check, so it can hold null or any text.
        /// </summary>
        string _barcode;

        /// <summary>
        /// Код работы
        /// </summary>
        public string Barcode 
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// Выбранный пакет данных
        /// </summary>
        public ParticipantDataPackGia9 pack;

        /// <summary>
        /// Расширение файла
        /// </summary>
        const string _partExt = ".part";

        /// <summary>
        /// Логер
        /// </summary>
        static Logger _logger = LogManager.GetCurrentClassLogger();

        #endregion

        string _recognized;

        #region Элементы управления

        IContainer components;

        LabelControl labelHeader;

        TextEdit textEditBarcode;

        LabelControl labelVariant;

        LabelControl labelKimNumber;

        #endregion
    }
}
