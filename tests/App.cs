using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExecutionLock.Tests
{
    /// <summary>
    /// The main window as Program joins it, shown on the test's thread, with its message boxes
    /// answered and every link that it opens recorded by a fake xdg-open.
    /// </summary>
    internal sealed unsafe class App : IDisposable
    {
        public static readonly string Home = Environment.GetEnvironmentVariable("HOME");
        public static readonly string OpenedFile = Path.Combine(Home, "opened.txt");
        public readonly TfrmAPPBlocker Form;
        /// <summary>The text of every message box, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();
        public DialogResult Answer = DialogResult.No;
        /// <summary>One answerer for the whole run, answering for the window that runs now.</summary>
        private static readonly System.Windows.Forms.Timer Answerer = new System.Windows.Forms.Timer { Interval = 50 };
        private static App current;

        public static readonly string VersionFile = Path.Combine(Home, "version.txt");

        static App()
        {
            // The run points the update address at this machine.
            string sTexts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExecutionLock.lng");
            // The pattern's .* stops at the line end, so only that one value is replaced.
            File.WriteAllText(sTexts, Regex.Replace(File.ReadAllText(sTexts), "PROGRAM_UPDATE_INFO=.*", "PROGRAM_UPDATE_INFO=file://" + VersionFile));
            string sBin = Path.Combine(Home, "bin");
            Directory.CreateDirectory(sBin);
            // Each call appends its first argument as one line of opened.txt, which OpenedLinks
            // reads back.
            File.WriteAllText(Path.Combine(sBin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + OpenedFile + "\"\n");
            // Without the execute bit the script can't run, and waiting makes sure the bit is set
            // before any window starts.
            Process.Start("chmod", "+x " + Path.Combine(sBin, "xdg-open")).WaitForExit();
            // The handler reads current on each tick, so one timer serves each App in turn.
            Answerer.Tick += (s, e) => current.AnswerDialogs();
            // Putting this folder first makes the script win over any system xdg-open.
            Environment.SetEnvironmentVariable("PATH", sBin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Starts the window; unless bKeepSettings, the program's settings and the privacy
        /// settings start empty.
        /// </summary>
        public App(bool bKeepSettings = false)
        {
            if (!bKeepSettings)
            {
                // Passing false means a key that is already missing is not an error.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ExecutionLock", false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft", false);
            }
            // Deleting the file means OpenedLinks sees only links opened by this window.
            File.Delete(OpenedFile);
            this.Form = Program.CreateMainWindow();
            // The instance is set before the timer starts, so the first tick already answers for
            // it.
            current = this;
            Answerer.Start();
            this.Form.Show();
            // This waits until the tree has a root node and throws TimeoutException after 10
            // seconds.
            Pump(() => this.Tree.Nodes.Count > 0);
        }

        public TLSOwner* Owner => this.Form.m_pLSOwner;
        public TAPPBlocker* Blocker => this.Form.m_pAPPBlocker;
        public TreeView Tree => this.Get<TreeView>("tvJobs");
        public RichTextBox Details => this.Get<RichTextBox>("reEXEInfo");
        /// <summary>
        /// Single throws unless exactly one root has that type.
        /// </summary>
        public TreeNode Root(uint dwType) => this.Tree.Nodes.Cast<TreeNode>().Single(n => ((TAPPItem)n.Tag).dwType == dwType);
        /// <summary>
        /// This returns null when no child has the text and throws when two do.
        /// </summary>
        public TreeNode Entry(uint dwType, string sText) => this.Root(dwType).Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Text == sText);

        public T Get<T>(string sName)
        {
            return (T)typeof(TfrmAPPBlocker).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this.Form);
        }

        public object Call(string sName, params object[] args)
        {
            return typeof(TfrmAPPBlocker).GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(this.Form, args);
        }

        /// <summary>
        /// Clicks a button or menu item of the window by its field name.
        /// </summary>
        public void Click(string sName)
        {
            object control = this.Get<object>(sName);
            // Anything that is not a ToolStripItem is cast to Button, so other controls throw.
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
            // The condition is already true, so this is one pass plus a final DoEvents, which lets
            // work queued by the click run.
            Pump(() => true);
        }

        /// <summary>
        /// Selects the node as a mouse click does.
        /// </summary>
        public void Select(TreeNode node)
        {
            this.Tree.SelectedNode = node;
            // Setting SelectedNode doesn't raise NodeMouseClick, so the handler is called directly
            // with a left click.
            this.Call("tvJobs_NodeMouseClick", this.Tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        public static string[] OpenedLinks()
        {
            // The pause gives the script time to append before the file is read.
            Thread.Sleep(300);
            return File.Exists(OpenedFile) ? File.ReadAllLines(OpenedFile) : new string[0];
        }

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The button text is compared with the enum name; for example, Answer = No
                    // matches "No". If nothing matches, the box stays open for the next tick and
                    // is not recorded.
                    Button button = form.Controls.OfType<Button>().FirstOrDefault(b => (b.Text == this.Answer.ToString()) || (b.Text == "OK"));
                    if (button != null)
                    {
                        this.Dialogs.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        button.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// The condition is checked only after a pass, so at least one pass always runs; the
        /// timeout is checked before it.
        /// </summary>
        public static void Pump(Func<bool> until, int iTimeout = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (watch.ElapsedMilliseconds > iTimeout)
                {
                    throw new TimeoutException();
                }
            }
            while (!until());
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The window is closed only if the test hasn't already disposed it, and
            // ReleaseMainWindow runs either way.
            if (!this.Form.IsDisposed)
            {
                this.Form.Close();
            }
            Program.ReleaseMainWindow(this.Form);
        }
    }
}
