// Stand-in for DevExpress's WinForms editors, which no registry serves: each control derives from
// the closest plain Windows Forms control, with only the members that this project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label { }

    public class SimpleButton : Button { }

    public class TextEdit : TextBox { }

    public class PictureEdit : PictureBox { }

    public class LookUpEdit : ComboBox { }

    public class CheckEdit : CheckBox { }

    public class ToggleSwitch : CheckBox { }

    public class TrackBarControl : TrackBar { }

    public class GroupControl : GroupBox { }

    public class XtraUserControl : UserControl { }

    public class XtraScrollableControl : ScrollableControl { }

    public class SplitContainerControl : SplitContainer { }

    public class CheckedListBoxControl : CheckedListBox { }

    /// <summary>A progress bar whose value is set and read as EditValue, kept within its range.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarProperties Properties { get; } = new ProgressBarProperties();

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); }
        }
    }

    public class ProgressBarProperties
    {
        public Color StartColor { get; set; }

        public Color EndColor { get; set; }
    }

    /// <summary>Lays its tile groups out side by side.</summary>
    public class TileControl : FlowLayoutPanel
    {
        public ControlCollection Groups => Controls;
    }

    /// <summary>Lays its tiles out side by side.</summary>
    public class TileGroup : FlowLayoutPanel
    {
        public TileGroup()
        {
            AutoSize = true;
        }

        public ControlCollection Items => Controls;
    }

    /// <summary>A tile: a button that raises ItemClick when it is clicked.</summary>
    public class TileItem : Button
    {
        public event EventHandler ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : Component { }

    public class RepositoryItemTextEdit : Component { }
}

namespace DevExpress.XtraEditors.CustomEditor
{
    public interface IAnyControlEdit
    {
        event EventHandler EditValueChanged;
    }
}
