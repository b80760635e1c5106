/*
 * A user control with two tiles whose click handlers pass the click to the owner through settable
 * delegates: btn_examend calls OnExitExam and btn_examnew calls OnNewParticipant. The panel keeps
 * no exam state of its own. Because the calls are null-conditional, a tile whose delegate is
 * unassigned does nothing when clicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;

namespace RecordStation.Panels
{
    public partial class EndExamPanel : UserControl
    {
        #region Поля.
        
        private IContainer components;
        
        private TileBar tileBar1;
        private TileBarGroup tileBarGroup1;
        private TileBarItem btn_examend;
        private TileBarItem btn_examnew;
        
        #endregion
        
        #region Конструктор.
        
        public EndExamPanel()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region Свойства.
        
        private System.Action onExitExam;
        private System.Action onNewParticipant;
        
        /// <summary>
        /// Обработчик события завершения проведения экзамена.
        /// </summary>
        public System.Action OnExitExam
        {
            get { return onExitExam; }
            // Assigning replaces any earlier handler rather than adding to it, unlike an event
            // subscription.
            set { onExitExam = value; }
        }
        
        /// <summary>
        /// Обработчик события начала экзамена нового участника экзамена.
        /// </summary>
        public System.Action OnNewParticipant
        {
            get { return onNewParticipant; }
            set { onNewParticipant = value; }
        }
        
        private void btn_examend_ItemClick(object sender, System.EventArgs e)
        {
            // The ?. call reads the delegate once, so clearing it on another thread during the
            // call cannot cause a null reference.
            onExitExam?.Invoke();
        }
        
        private void btn_examnew_ItemClick(object sender, System.EventArgs e)
        {
            onNewParticipant?.Invoke();
        }
        
        #endregion
    }
}
