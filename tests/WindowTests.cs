/*
 * Drives real WinForms and DevExpress windows from xUnit: each test runs its window code on a
 * fresh STA thread and rethrows any failure on the test thread. Controls are shown on a throwaway
 * form, private fields are read by reflection, and tiles are clicked programmatically. The tests
 * then record which handlers ran or which panels became visible. Test parallelization is disabled
 * for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RecordStation;
using RecordStation.Panels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Windows, run on a thread of their own under Xvfb.</summary>
    public class WindowTests
    {
        /// <summary>
        /// Finds only a non-public field declared on the owner's runtime type; a wrong name gives a
        /// null FieldInfo, so the call throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Runs the action on a new STA thread, which WinForms controls need, and blocks until it
        /// ends.
        /// </summary>
        private static void OnUiThread(Action action)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // Exceptions are caught here because one thrown on this thread would not reach
                // xUnit; it is stored and rethrown below.
                try { action(); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Wrapping the failure keeps its original stack trace as the InnerException.
            if (failure != null)
                throw new Exception("on the UI thread", failure);
        }

        /// <summary>Shows the control (on a form of its own unless it is one), runs the action, then closes it.</summary>
        private static void Shown(Control control, Action action)
        {
            // Disposing the form also disposes the control added to it, so every control shown
            // here is destroyed after the action.
            using (Form form = control as Form ?? new Form { Controls = { control } })
            {
                form.Show();
                // Pumps pending messages so the showing and layout have finished before the action
                // inspects or clicks anything.
                Application.DoEvents();
                action();
            }
        }

        /// <summary>
        /// Clicks the named private TileItem, which fires its handler as a user click would.
        /// </summary>
        private static void Click(object owner, string tile) => Field<TileItem>(owner, tile).PerformClick();

        [Fact]
        public void Start_OpensTheMainWindowWithTheExamTypeChoice()
        {
            string shown = null;
            OnUiThread(() =>
            {
                EventHandler idle = null;
                // Removes itself first so it runs on the first idle only; closing the main form
                // then ends the message loop, and Main returns.
                idle = (sender, e) =>
                {
                    Application.Idle -= idle;
                    Form main = Application.OpenForms[0];
                    shown = main.GetType().Name + " " + main.Visible + " " + Field<ExamTypePanel>(main, "examTypePanel").Visible;
                    main.Close();
                };
                Application.Idle += idle;
                // Main is non-public and takes no arguments, so it is called by reflection with
                // null for both the target and the arguments.
                typeof(App.Sentinels.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            Assert.Equal("MainForm True True", shown);
        }

        [Fact]
        public void ExamTypeChoice_EachTileRunsItsHandler_AndMainFormShowsItsPanel()
        {
            List<string> calls = new List<string>();
            OnUiThread(() =>
            {
                ExamTypePanel choice = new ExamTypePanel
                {
                    OnFinalInterviewSelected = () => calls.Add("final"),
                    OnGia9Selected = () => calls.Add("gia9"),
                    OnGia11Selected = () => calls.Add("gia11"),
                    OnTrainingTest9Selected = () => calls.Add("training9"),
                    OnTrainingTest11Selected = () => calls.Add("training11")
                };
                Shown(choice, () =>
                {
                    // The tiles are clicked in the same order as the expected handler calls.
                    foreach (string tile in new[] { "tileItemFinalInterview", "tileItemGia9", "tileItemGia11", "tileItemTrainingTest9", "tileItemTrainingTest11" })
                        Click(choice, tile);
                });
                // A panel with no handlers assigned must survive a click without throwing, and it
                // adds nothing to calls.
                ExamTypePanel unset = new ExamTypePanel();
                Shown(unset, () => Click(unset, "tileItemGia11"));

                // Each pair gives a tile and the MainForm field of the panel that tile should
                // reveal, with the choice panel hidden afterwards.
                foreach (string[] pair in new[] { new[] { "tileItemGia9", "recordOralPanelGia" }, new[] { "tileItemFinalInterview", "recordOralPanel" } })
                {
                    // A new MainForm for each pair, so the first click does not affect the state
                    // the second one sees.
                    MainForm main = new MainForm();
                    Shown(main, () =>
                    {
                        ExamTypePanel mainChoice = Field<ExamTypePanel>(main, "examTypePanel");
                        Click(mainChoice, pair[0]);
                        calls.Add(pair[1] + " " + Field<UserControl>(main, pair[1]).Visible + ", choice " + mainChoice.Visible);
                    });
                }
            });
            Assert.Equal(new[] { "final", "gia9", "gia11", "training9", "training11",
                "recordOralPanelGia True, choice False", "recordOralPanel True, choice False" }, calls);
        }

        [Fact]
        public void EndOfExam_TilesRunExitAndNewParticipant()
        {
            List<string> calls = new List<string>();
            OnUiThread(() =>
            {
                EndExamPanel end = new EndExamPanel { OnExitExam = () => calls.Add("exit"), OnNewParticipant = () => calls.Add("new") };
                Shown(end, () =>
                {
                    Click(end, "btn_examnew");
                    // Clicked in reverse of the expected order, so the recorded order shows that
                    // each button is wired to its own handler.
                    Click(end, "btn_examend");
                });
            });
            Assert.Equal(new[] { "new", "exit" }, calls);
        }

        [Fact]
        public void MicrophoneBar_ShowsTheLevel_InOneColour()
        {
            // Created without a UI thread or a form; the test only checks that the properties
            // reach the inner progress bar.
            MicrophoneBar bar = new MicrophoneBar { SoundValue = 42, SoundValueColor = Color.Red };

            Assert.Equal(42, bar.SoundValue);
            ProgressBarControl progress = Field<ProgressBarControl>(bar, "progress");
            // The colour given to SoundValueColor is expected to become the StartColor of the
            // inner progress bar.
            Assert.Equal(Color.Red, progress.Properties.StartColor);
            Assert.Equal(Color.Red, bar.SoundValueColor);
        }
    }
}
