/*
 * Exam-type picker with five tiles, for final interview, Gia9, Gia11 and training tests 9 and 11,
 * whose click handlers each call the matching Action property. The panel decides nothing itself,
 * since the owner supplies all five actions. It also holds a NavigationFrame with two
 * NavigationPage fields, a label and a TileControl with two tile groups.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace RecordStation.Panels
{
    public partial class ExamTypePanel : UserControl
    {
        #region Поля.
        
        /// <summary>
        /// All five start null, so a tile clicked before its owner assigns the matching property
        /// does nothing.
        /// </summary>
        private Action _OnFinalInterviewSelected;
        private Action _OnGia9Selected;
        private Action _OnGia11Selected;
        private Action _OnTrainingTest9Selected;
        private Action _OnTrainingTest11Selected;
        
        private IContainer components;
        private NavigationFrame navigationFrame1;
        private NavigationPage navigationPage1;
        private NavigationPage navigationPage2;
        private LabelControl labelControl1;
        private TileControl ttcExamType;
        private TileGroup tileGroup1;
        private TileItem tileItemGia9;
        private TileItem tileItemTrainingTest9;
        private TileItem tileItemGia11;
        private TileItem tileItemTrainingTest11;
        private TileItem tileItemFinalInterview;
        private TileGroup tileGroupComming;
        
        #endregion
        
        #region Конструктор.
        
        public ExamTypePanel()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region Обработчики.
        
        /// <summary>
        /// Assigning replaces any earlier handler; an owner that wants two actions must combine
        /// them itself, for example first + second.
        /// </summary>
        public Action OnFinalInterviewSelected
        {
            get { return _OnFinalInterviewSelected; }
            set { _OnFinalInterviewSelected = value; }
        }
        
        public Action OnGia9Selected
        {
            get { return _OnGia9Selected; }
            set { _OnGia9Selected = value; }
        }
        
        public Action OnGia11Selected
        {
            get { return _OnGia11Selected; }
            set { _OnGia11Selected = value; }
        }
        
        public Action OnTrainingTest9Selected
        {
            get { return _OnTrainingTest9Selected; }
            set { _OnTrainingTest9Selected = value; }
        }
        
        public Action OnTrainingTest11Selected
        {
            get { return _OnTrainingTest11Selected; }
            set { _OnTrainingTest11Selected = value; }
        }
        
        /// <summary>
        /// The ?. call reads the field once, so a handler cleared on another thread is either run
        /// or skipped, never dereferenced as null.
        /// </summary>
        private void tileItemFinalInterview_ItemClick(object sender, EventArgs e)
        {
            _OnFinalInterviewSelected?.Invoke();
        }
        
        private void tileItemGia9_ItemClick(object sender, EventArgs e)
        {
            _OnGia9Selected?.Invoke();
        }
        
        private void tileItemGia11_ItemClick(object sender, EventArgs e)
        {
            _OnGia11Selected?.Invoke();
        }
        
        /// <summary>
        /// Handlers match by name: tileItemTrainingTest9 calls _OnTrainingTest9Selected and
        /// tileItemTrainingTest11 calls _OnTrainingTest11Selected, so the 9 and 11 variants stay
        /// apart.
        /// </summary>
        private void tileItemTrainingTest9_ItemClick(object sender, EventArgs e)
        {
            _OnTrainingTest9Selected?.Invoke();
        }
        
        private void tileItemTrainingTest11_ItemClick(object sender, EventArgs e)
        {
            _OnTrainingTest11Selected?.Invoke();
        }
        
        #endregion
    }
}
