/*
 * Starts the station by setting the thread culture to ru-RU and attaching logging handlers for
 * unhandled and UI-thread exceptions. It runs MainForm only if this process can take the named
 * mutex; otherwise it shows an information message box and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NLog;

namespace App.Sentinels
{
    internal static partial class Program
    {
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();
        
        public static readonly bool isTestMode;
        
        [STAThread]
        static void Main()
        {
            // Only CurrentCulture changes, which governs number and date formatting;
            // CurrentUICulture stays as it was.
            var locale = new System.Globalization.CultureInfo("ru-RU");
            System.Threading.Thread.CurrentThread.CurrentCulture = locale;
            
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
            
            // The using block holds the mutex for the whole message loop, so a second launch finds
            // it taken until this one closes.
            using (var mutex = new System.Threading.Mutex(false, "datastation-mutex"))
            {
                if (!mutex.WaitOne(0, false))
                {
                    // Application is already running!
                    MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    RunApplication();
                }
            }
        }

        private static void RunApplication()
        {
            Application.EnableVisualStyles();
            Application.Run(new RecordStation.MainForm());
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The as cast yields null when the thrown object is not an Exception, and logging here
            // does not stop the process from ending.
            logger.Fatal(e.ExceptionObject as Exception, "Unhandled exception");
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // With this handler attached, Windows Forms sends UI-thread exceptions here instead of
            // its default error dialog, and the loop keeps running.
            logger.Error(e.Exception, "Unhandled exception on the UI thread");
        }
    }
}
