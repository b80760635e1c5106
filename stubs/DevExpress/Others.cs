// Stand-in for DevExpress's WinForms grid, tab, layout, splash screen, PDF viewer and wait form,
// which no registry serves: each derives from the closest plain Windows Forms control or
// component; this project only holds them as fields.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component { }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl { }

    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel { }

    public class LayoutControlGroup : Component { }

    public class LayoutControlItem : Component { }

    public class EmptySpaceItem : Component { }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component { }
}

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : UserControl { }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : Form { }

    public class ProgressPanel : Panel { }
}
