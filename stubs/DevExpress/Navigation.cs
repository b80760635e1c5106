// Stand-in for DevExpress's WinForms navigation controls, which no registry serves: each derives
// from the closest plain Windows Forms control, with only the members that this project calls.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Navigation
{
    public class TileBar : TileControl { }

    public class TileBarGroup : TileGroup { }

    public class TileBarItem : TileItem { }

    public class NavigationPage : Panel { }

    /// <summary>Holds navigation pages and shows only the selected one.</summary>
    public class NavigationFrame : Panel
    {
        private NavigationPage selectedPage;

        public NavigationPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (Control page in Controls)
                {
                    page.Visible = page == value;
                }
            }
        }
    }
}
