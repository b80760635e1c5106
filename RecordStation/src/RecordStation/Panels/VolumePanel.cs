/*
 * Declares a Windows Forms user control that adds no members of its own.
 */
using System.Windows.Forms;

namespace RecordStation.Panels
{
    public class VolumePanel : UserControl
    {
    }
}
