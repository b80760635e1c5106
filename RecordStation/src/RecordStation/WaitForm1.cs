/*
 * DevExpress wait form with a layout panel, picture and progress panel, plus a static lookup,
 * ComputeStatusCode, that maps seven specific integers to fixed negative results.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace RecordStation
{
    public class WaitForm1 : WaitForm
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureEdit pictureEdit1;
        private ProgressPanel progressPanel1;
        
        internal static int ComputeStatusCode(int num)
        {
            switch (num)
            {
                case 49:
                    return -12;
                case 51:
                    return -6;
                case 54:
                    return -2;
                case 55:
                    return -20;
                case 58:
                    return -14;
                case 61:
                    return -11;
                case 71:
                    return -28;
                // Any input not listed, including 0 and negatives, returns -1; for example 50
                // returns -1 while 49 returns -12.
                default:
                    return -1;
            }
        }
    }
}
