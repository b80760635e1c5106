/*
 * Defines a dialog with three outcome buttons and a label that has no close button in its title
 * bar. It also provides a static lookup that turns one set of integer state codes into another.
 */
using System.Windows.Forms;

namespace RecordStation.Forms
{
    public class EndExamStatusDialog : System.Windows.Forms.Form
    {
        private const int NoCloseButton = 0x0200; // CS_NOCLOSE
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCompleted;
        private System.Windows.Forms.Button btnIncomplete;
        private System.Windows.Forms.Button btnFailed;
        private System.Windows.Forms.Label label1;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps every style the base form already set and adds only the no-close
                // bit. Plain assignment would drop those styles. The value is read when the window
                // handle is created.
                cp.ClassStyle |= NoCloseButton;
                return cp;
            }
        }

        /// <summary>
        /// Only the ten listed codes get their own result, e.g. 48 gives -10 and 60 gives -5. Any
        /// other input, such as 0 or a negative, falls to the default.
        /// </summary>
        internal static int MapStateCode(int code)
        {
            switch (code)
            {
                case 42:
                    return -23;
                case 47:
                    return -26;
                case 48:
                    return -10;
                case 50:
                    return -32;
                case 52:
                    return -8;
                case 53:
                    return -13;
                case 60:
                    return -5;
                case 62:
                    return -15;
                case 63:
                    return -16;
                case 64:
                    return -9;
                default:
                    return -1;
            }
        }
    }
}
