/*
 * Runs every GUI test as one work item on a single background STA thread. Run builds the work
 * directory and a shown Main, runs the test body, and blocks the calling xUnit thread until it
 * ends, then rethrows the first failure there. Tests queue the dialogs they expect with When or
 * Answer before the click that opens them. A chain of 50 ms timers matches the head of that queue
 * against visible open forms and runs its action. If a step fails, or 90 s pass without progress,
 * every open modal dialog is cancelled so the blocked test body can unwind.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Biems.Tests
{
    /// <summary>
    /// Drives the real forms: a test runs on its own STA thread with a shown Main, in a fresh current
    /// directory holding the three helper folders; modal dialogs are answered from a WinForms timer
    /// that finds the open form by its type name.
    /// </summary>
    static class Gui
    {
        /// <summary>
        /// Holds the expected form type names in the order they must appear. Only the head is ever
        /// compared, so a later step cannot run before an earlier one has found its form. Cleared
        /// after every test and on any Tick failure.
        /// </summary>
        static readonly Queue<KeyValuePair<string, Action<Form>>> Steps = new Queue<KeyValuePair<string, Action<Form>>>();
        /// <summary>
        /// Restarted at test start, after each step and after each successful WaitFor; Tick fails
        /// the test once it exceeds 90 s.
        /// </summary>
        static readonly Stopwatch Idle = new Stopwatch();
        /// <summary>
        /// Holds the first exception of the current test, whether from the body or from a timer
        /// step. Later exceptions are dropped so the root cause is reported.
        /// </summary>
        static Exception _failure;

        public static readonly string AppFolder = FindAppFolder();

        static string FindAppFolder()
        {
            // Walks up parent by parent until a directory holds build/Biems.exe. The trailing
            // separator is trimmed because GetDirectoryName on a path ending in one returns that
            // same directory, and the loop would not move. With no such ancestor, GetDirectoryName
            // returns null at the root and Path.Combine throws.
            string lDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(lDir, "build", "Biems.exe"))) lDir = Path.GetDirectoryName(lDir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(lDir, "build");
        }

        public static void NewWorkDirectory()
        {
            // Each test gets a unique folder in the temp path, so files left by one test never
            // reach the next.
            string lDir = Path.Combine(Path.GetTempPath(), "biems-" + Guid.NewGuid().ToString("N"));
            foreach (string lHelper in new[] { "Data_Gen", "BIEMS_cecpp", "BIEMS_calcBF" })
            {
                Directory.CreateDirectory(Path.Combine(lDir, lHelper));
                foreach (string lFile in Directory.GetFiles(Path.Combine(AppFolder, lHelper), "*.exe*"))
                    File.Copy(lFile, Path.Combine(lDir, lHelper, Path.GetFileName(lFile)));
            }
            // From here on, relative paths such as mydata.txt or
            // BIEMS_cecpp/models_inequalities.txt resolve inside this folder.
            Directory.SetCurrentDirectory(lDir);
        }

        // WinForms on Mono marshals to the first thread that used it, so all tests share one UI thread.
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Gui()
        {
            // GetConsumingEnumerable blocks for the next action and never completes, so work items
            // run one at a time and tests never overlap. IsBackground lets the process exit
            // anyway.
            Thread lThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action lAction in Work.GetConsumingEnumerable()) lAction();
            });
            lThread.IsBackground = true;
            lThread.SetApartmentState(ApartmentState.STA);
            lThread.Start();
        }

        public static void Run(Action<Main> aTest)
        {
            _failure = null;
            ManualResetEvent lDone = new ManualResetEvent(false);
            Work.Add(() =>
            {
                Main lMain = null;
                try
                {
                    // The directory is current before Main is created. Idle is restarted just
                    // before the first timer, so the 90 s limit counts from the test's start.
                    NewWorkDirectory();
                    lMain = new Main();
                    lMain.Show();
                    Idle.Restart();
                    StartTimer();
                    aTest(lMain);
                    // Every queued step must have found its form by the time the body returns; the
                    // message names the first form type that never appeared.
                    if (Steps.Count > 0) throw new Exception("Not shown: " + Steps.Peek().Key);
                }
                catch (Exception e)
                {
                    // A Tick failure is stored before the cancelled dialogs make the body throw,
                    // so the Tick failure wins over that follow-on exception.
                    if (_failure == null) _failure = e;
                }
                finally
                {
                    // Runs for passing and failing tests alike, disposing the newest timer and
                    // emptying the queue for the next test. lDone is set last, so the caller
                    // resumes only after cleanup.
                    _timer.Dispose();
                    Steps.Clear();
                    if (lMain != null)
                    {
                        lMain.Busy = false;
                        lMain.Dispose();
                    }
                    lDone.Set();
                }
            });
            lDone.WaitOne();
            // Rethrown on the xUnit thread with the original stack trace kept.
            if (_failure != null) ExceptionDispatchInfo.Capture(_failure).Throw();
        }

        /// <summary>Runs the action on the next shown form of this type (MessageBoxForm for a MessageBox).</summary>
        public static void When(string aFormType, Action<Form> aAction)
        {
            // Must be called before the action that opens the form, because a modal dialog blocks
            // that action until the step has answered it.
            Steps.Enqueue(new KeyValuePair<string, Action<Form>>(aFormType, aAction));
        }

        /// <summary>Answers the next MessageBox with this button, after checking its text.</summary>
        public static void Answer(string aMessage, string aButton)
        {
            When("MessageBoxForm", f =>
            {
                Assert.Equal(aMessage, Message(f));
                Click(f, aButton);
            });
        }

        // Mono does not raise a timer's Tick again while its handler runs, so a step gets a new timer for the dialogs it opens.
        static System.Windows.Forms.Timer _timer;

        static void StartTimer()
        {
            _timer = new System.Windows.Forms.Timer { Interval = 50 };
            _timer.Tick += Tick;
            _timer.Start();
        }

        static void Tick(object sender, EventArgs e)
        {
            // Copied first because a step may open or close forms while the loop walks them.
            Form[] lOpen = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(lOpen, 0);
            try
            {
                foreach (Form f in lOpen)
                {
                    if (Steps.Count > 0 && f.Visible && f.GetType().Name == Steps.Peek().Key)
                    {
                        ((System.Windows.Forms.Timer)sender).Stop();
                        // The replacement timer starts before the step runs, because the step
                        // usually blocks in a nested modal loop and the dialogs it opens must
                        // still be answered. The old timer is disposed only after the step
                        // returns. At most one step runs per tick.
                        StartTimer();
                        Steps.Dequeue().Value(f);
                        ((System.Windows.Forms.Timer)sender).Dispose();
                        Idle.Restart();
                        break;
                    }
                }
                // Checked on every tick, whether or not a form matched, so a missing dialog fails
                // the test instead of hanging it.
                if (Idle.Elapsed.TotalSeconds > 90) throw new TimeoutException("No step for 90 s; next: " + (Steps.Count > 0 ? Steps.Peek().Key : "none"));
            }
            catch (Exception ex)
            {
                // Keeps the first exception and drops the remaining steps. It closes every modal
                // form with Cancel so each blocked ShowDialog returns and the body unwinds back to
                // Run.
                if (_failure == null) _failure = ex;
                Steps.Clear();
                foreach (Form f in lOpen) if (f.Modal) f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Lets the forms work until the condition holds.</summary>
        public static void WaitFor(Func<bool> aCondition)
        {
            Stopwatch lWatch = Stopwatch.StartNew();
            // This runs on the UI thread, so instead of blocking it pumps messages every 20 ms,
            // letting timers and dialog steps keep running for at most 60 s.
            while (!aCondition())
            {
                if (lWatch.Elapsed.TotalSeconds > 60) throw new TimeoutException("Condition not met in 60 s.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Idle.Restart();
        }

        /// <summary>Observations of one DV in three groups, group 1's mean clearly above the others.</summary>
        public static string[] ThreeGroups()
        {
            List<string> lLines = new List<string>();
            // Produces 60 lines of value, a tab, and a group from 1 to 3, with 20 lines per group.
            // (i*7)%11 covers 0..10, so values run from -1 to 1 in steps of 0.2. For example, i =
            // 1 gives 7, then (7-5)/5.0 = 0.4, which becomes 3.4 in group 1. The group means come
            // to 2.98 for group 1 and -0.02 for groups 2 and 3. Invariant culture keeps the
            // decimal point a dot.
            for (int g = 1; g <= 3; g++)
                for (int i = 0; i < 20; i++)
                    lLines.Add(((g == 1 ? 3 : 0) + ((i * 7) % 11 - 5) / 5.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + "\t" + g);
            return lLines.ToArray();
        }

        /// <summary>"Select or Generate" -> use a data file -> FileUseForm.</summary>
        public static void UseDataFile(Main aMain, string[] aLines, string aDv, string aEv, string aTev)
        {
            // Both dialog steps are queued before btData is clicked, since the click blocks in the
            // modal ChooseForm.
            File.WriteAllLines("mydata.txt", aLines);
            When("ChooseForm", f => Click(f, "btUseFile"));
            When("FileUseForm", f =>
            {
                Type(f, "txtFile", Path.GetFullPath("mydata.txt"));
                Type(f, "txtDV", aDv);
                Type(f, "txtCov", aEv);
                Type(f, "txtTCov", aTev);
                Click(f, "btOk");
            });
            Click(aMain, "btData");
        }

        /// <summary>Composes with the keypad (digits, . + - * / > < =) and the variable list (names with a '(').</summary>
        public static void Compose(Main aMain, params string[] aTokens)
        {
            foreach (string lToken in aTokens)
            {
                // Tokens containing '(' are picked from lBoxVars. Any other token must be a Keypad
                // key, so numbers go in digit by digit, such as "2", ".", "5"; an unknown token
                // throws KeyNotFoundException.
                if (lToken.Contains("("))
                {
                    ListBox lVars = Find<ListBox>(aMain, "lBoxVars");
                    Assert.True(lVars.Enabled, "variable list disabled before " + lToken);
                    lVars.SelectedItem = lToken;
                    // OnMouseDoubleClick is protected, so it is invoked by reflection to raise the
                    // same event as a user's left double click on the selected item.
                    typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(lVars, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                }
                else Click(aMain, Keypad[lToken]);
            }
        }

        static readonly Dictionary<string, string> Keypad = new Dictionary<string, string>
        {
            { "0", "btPadZero" }, { "1", "btPadOne" }, { "2", "btPadTwo" }, { "3", "btPadThree" }, { "4", "btPadFour" },
            { "5", "btPadFive" }, { "6", "btPadSix" }, { "7", "btPadSeven" }, { "8", "btPadEight" }, { "9", "btPadNine" },
            { ".", "btPadPoint" }, { "+", "btPadPlus" }, { "-", "btPadMin" }, { "*", "btPadTimes" }, { "/", "btPadDevide" },
            { ">", "btPadRight" }, { "<", "btPadLeft" }, { "=", "btPadIs" }
        };

        /// <summary>Composes each (in)equality, adds it to the list and defines them as a model.</summary>
        public static void DefineModel(Main aMain, params string[][] aHypotheses)
        {
            foreach (string[] lHypothesis in aHypotheses)
            {
                Compose(aMain, lHypothesis);
                Click(aMain, "btAddDesignHyp");
            }
            Click(aMain, "btDefineAsModel");
        }

        public static T Find<T>(Control aRoot, string aName) where T : Control
        {
            // Searches all descendants and takes the first match. A missing name fails the
            // assertion; a control of another type throws InvalidCastException.
            Control[] lFound = aRoot.Controls.Find(aName, true);
            Assert.True(lFound.Length > 0, aName + " not found");
            return (T)lFound[0];
        }

        public static string Text(Control aRoot, string aName)
        {
            return Find<Control>(aRoot, aName).Text;
        }

        public static void Type(Control aRoot, string aName, string aText)
        {
            Find<Control>(aRoot, aName).Text = aText;
        }

        /// <summary>Clicks a button by its name, or by its text (the buttons of a MessageBox have no name).</summary>
        public static void Click(Control aRoot, string aButton)
        {
            Control[] lFound = aRoot.Controls.Find(aButton, true);
            Button lButton = lFound.Length > 0 ? (Button)lFound[0] : null;
            // The caption fallback looks only at direct children and strips '&' mnemonic markers,
            // so "&Yes" matches "Yes".
            foreach (Control c in aRoot.Controls)
                if (lButton == null && c is Button && c.Text.Replace("&", "") == aButton) lButton = (Button)c;
            Assert.True(lButton != null && lButton.Enabled && lButton.Visible, aButton + " cannot be clicked");
            lButton.PerformClick();
        }

        /// <summary>The text of a MessageBox.</summary>
        public static string Message(Form aBox)
        {
            // The box's text is read by reflection from the non-public instance field msgbox_text
            // of its form.
            return (string)aBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aBox);
        }

        public static object CallPrivate(object aTarget, Type aType, string aMethod)
        {
            return aType.GetMethod(aMethod, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(aTarget, null);
        }
    }
}
