/*
 * Drives the main window through App and checks the locking and settings side: the tree of running
 * programs and settings with their icons and states, the details pane, search, locking and
 * unlocking a copied sleep binary, registry writes with backups and restores, marking, super-user
 * mode, drag and drop and refresh. Most tests build their own App in a using block, so the window
 * and its update thread are closed before the next test starts. Tests that start sleep copies
 * either kill them or wait for the lock to end them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ExecutionLock.Tests
{
    public unsafe class BlockerTests
    {
        /// <summary>
        /// The tests write the Enabled value under this key directly, then check that the app reads
        /// the same place and writes the same place.
        /// </summary>
        private const string AdvertisingKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\AdvertisingInfo";

        /// <summary>
        /// A copy of sleep in a folder of the test's own, so that only its processes are locked.
        /// </summary>
        private static string SleepCopy()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a new
            // single-segment folder and a path no other test uses.
            string sDir = Path.Combine(App.Home, "programs", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            string sPath = Path.Combine(sDir, "sleep");
            File.Copy("/bin/sleep", sPath);
            // Waiting for chmod makes sure the copy is executable before a test hands it to
            // Process.Start.
            Process.Start("chmod", "+x " + sPath).WaitForExit();
            return sPath;
        }

        /// <summary>
        /// Adds a node of the test's own, with the empty state key that Mono's TreeView needs.
        /// </summary>
        private static TreeNode AddNode(TreeNodeCollection nodes, string sText)
        {
            TreeNode node = nodes.Add(sText);
            node.StateImageKey = string.Empty;
            return node;
        }

        /// <summary>
        /// Programs are matched by Name, which holds the full path, not by Text, which holds only
        /// the file name ("sleep" in the tree test). SingleOrDefault yields null when the path is
        /// not listed, which the drop test relies on, and throws if two entries share one path.
        /// </summary>
        private static TreeNode EntryByPath(App app, string sPath)
        {
            return app.Root(1).Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Name == sPath);
        }

        [Fact]
        public void TreeListsRunningProgramsAndSettingsWithTheirStates()
        {
            string sSleep = SleepCopy();
            // Deleting the subtree with false raises no error when it is absent, and it clears
            // earlier values under it, so the Enabled = 0 written next is what the tree is built
            // from.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft", false);
            Registry.SetValue(AdvertisingKey, "Enabled", 0);
            // The sleep is given 60 seconds so it is still alive while App builds its program
            // list, and it is killed at the end instead of waited for. App(true) is used in this
            // file where the test relies on state set before the start.
            using (Process sleep = Process.Start(sSleep, "60"))
            using (App app = new App(true))
            {
                // The entry shows only the file name and icon 1 for a running, unlocked program;
                // LockEndsTheProgramUntilItIsUnlocked shows icon 2 once it is locked.
                TreeNode program = EntryByPath(app, sSleep);
                Assert.Equal("sleep", program.Text);
                Assert.Equal(1, program.ImageIndex);
                Assert.Equal(0, app.Root(1).ImageIndex);
                TreeNode advertising = app.Entry(7, "Advertising ID");
                // With Enabled = 0, Advertising ID gets state 2, while Tailored experiences gets
                // state 1; the antispy write test sees the same pair after activating and after
                // deactivating.
                Assert.Equal(9, advertising.ImageIndex);
                Assert.Equal(2, advertising.StateImageIndex);
                Assert.Equal(1, app.Entry(7, "Tailored experiences").StateImageIndex);
                sleep.Kill();
            }
        }

        [Fact]
        public void DetailsShowTheEntryAndTheCategoryAndRefreshOnlyChanges()
        {
            using (App app = new App())
            {
                app.Select(app.Entry(7, "Advertising ID"));
                string sDetails = app.Details.Text;
                Assert.Contains(AdvertisingKey + "\\Enabled", sDetails);
                Assert.Contains("State: Activated", sDetails);
                Assert.Contains("Risk: Medium risk", sDetails);
                Assert.Contains("https://www.example.com/antispy/advertising-id", sDetails);
                // Changing the registry under the app and calling ShowAPPItemInfo with true
                // simulates a refresh; it must return true here because the shown state went from
                // Activated to Deactivated.
                Registry.SetValue(AdvertisingKey, "Enabled", 0);
                Assert.True(Module1.ShowAPPItemInfo(app.Blocker, app.Tree, app.Tree.SelectedNode, app.Details, true));
                Assert.Contains("State: Deactivated", app.Details.Text);
                // Characters 5 to 7 are selected and the refresh repeated with nothing changed;
                // the selection start must stay at 5, so an unchanged refresh does not rewrite the
                // text.
                app.Details.Select(5, 3);
                Module1.ShowAPPItemInfo(app.Blocker, app.Tree, app.Tree.SelectedNode, app.Details, true);
                Assert.Equal(5, app.Details.SelectionStart);
                // Selecting the category root shows counts instead: four entries, one of them
                // deactivated by the Enabled = 0 written above.
                app.Select(app.Root(7));
                Assert.Contains("Entries: 4", app.Details.Text);
                Assert.Contains("Deactivated: 1", app.Details.Text);
            }
        }

        [Fact]
        public void InfoButtonOpensTheEntrysLink()
        {
            using (App app = new App())
            {
                app.Select(app.Entry(7, "Tailored experiences"));
                // The handler is called directly with a null sender, and the link it opened is
                // read back from App.OpenedLinks.
                app.Call("toolStripButtonInfo_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "https://www.example.com/antispy/tailored" }, App.OpenedLinks());
            }
        }

        [Fact]
        public void SearchStepsThroughHitsWrapsAndTurnsRedWithoutAMatch()
        {
            using (App app = new App())
            {
                // The test adds its own root so the hits are known: two texts contain "alpha" in
                // different case, so matching ignores case, and "beta" must be skipped.
                TreeNode root = AddNode(app.Tree.Nodes, "Search test");
                AddNode(root.Nodes, "alpha one");
                AddNode(root.Nodes, "beta");
                AddNode(root.Nodes, "ALPHA two");
                ComboBox search = app.Get<ComboBox>("cmbSearch");
                // TextUpdate fires once for "alp" and again for "alpha", as typing would, and only
                // the last text is searched.
                search.Text = "alp";
                app.Call("cmbSearch_TextUpdate", search, EventArgs.Empty);
                search.Text = "alpha";
                app.Call("cmbSearch_TextUpdate", search, EventArgs.Empty);
                app.Click("btnSearch");
                // The used part of m_pFoundNodes ends at the first null, so hits are read up to
                // there.
                TreeNode[] hits = app.Form.m_pFoundNodes.TakeWhile(n => n != null).ToArray();
                Assert.Equal(new[] { "alpha one", "ALPHA two" }, hits.Select(n => n.Text));
                Assert.Same(hits[0], app.Tree.SelectedNode);
                // With two hits, the second click moves to the other hit. The third and fourth
                // clicks bring the selection back to the first hit, so stepping wraps around
                // instead of stopping at the end.
                app.Click("btnSearch");
                Assert.Same(hits[1], app.Tree.SelectedNode);
                app.Click("btnSearch");
                app.Click("btnSearch");
                Assert.Same(hits[0], app.Tree.SelectedNode);
                // A new text alone only resets the box to the window colour. The search click that
                // finds nothing turns it red and sets the current index to -1.
                search.Text = "no such entry";
                app.Call("cmbSearch_TextUpdate", search, EventArgs.Empty);
                Assert.Equal(SystemColors.Window, search.BackColor);
                app.Click("btnSearch");
                Assert.Equal(-1, app.Form.m_iCurFoundNode);
                Assert.Equal(Color.Red, search.BackColor);
                app.Form.DoLSUpdate();
            }
        }

        [Fact]
        public void SearchStopsAtItsCapAndFindsByNameWhenNoTextMatches()
        {
            using (App app = new App())
            {
                // There are 150 matching nodes, which is more than the search keeps. Only indices
                // 0 to 100 are filled (101 hits, the last being "hit 100"), and "hit 101" onward
                // is never stored.
                for (int i = 0; i < 150; i++)
                {
                    AddNode(app.Tree.Nodes, "hit " + i);
                }
                ComboBox search = app.Get<ComboBox>("cmbSearch");
                search.Text = "hit";
                app.Call("cmbSearch_TextUpdate", search, EventArgs.Empty);
                app.Click("btnSearch");
                Assert.Equal(101, app.Form.m_pFoundNodes.Count(n => n != null));
                Assert.Equal("hit 100", app.Form.m_pFoundNodes[100].Text);
                TreeNode root = AddNode(app.Tree.Nodes, "guard");
                AddNode(root.Nodes, "guard child");
                // CallFindRecursive and SetFindRecursive take the search text as an unmanaged ANSI
                // sbyte*, so it is allocated with Marshal and freed only after both calls have
                // used it.
                IntPtr pText = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("guard");
                // After these two calls the found list holds just the guard root and its child in
                // tree order, none of the 101 earlier hits.
                app.Form.CallFindRecursive(app.Tree, (sbyte*)pText, null);
                app.Form.SetFindRecursive(root, (sbyte*)pText, null);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pText);
                Assert.Equal(new[] { "guard", "guard child" }, app.Form.m_pFoundNodes.TakeWhile(n => n != null).Select(n => n.Text));
                // No node text contains the registry path, yet the search must land on Advertising
                // ID, whose details show that path, so a search with no text match is tried
                // against node names.
                search.Text = AdvertisingKey;
                app.Call("cmbSearch_TextUpdate", search, EventArgs.Empty);
                app.Click("btnSearch");
                Assert.Equal("Advertising ID", app.Tree.SelectedNode.Text);
                app.Form.DoLSUpdate();
            }
        }

        [Fact]
        public void LockEndsTheProgramUntilItIsUnlocked()
        {
            string sSleep = SleepCopy();
            using (Process sleep = Process.Start(sSleep, "60"))
            using (App app = new App())
            {
                // Locking the selected running program ends it: a sleep that would run 60 seconds
                // must exit within 5.
                app.Select(EntryByPath(app, sSleep));
                app.Click("btnActivateAntiSpy");
                Assert.True(sleep.WaitForExit(5000));
                // The entry is looked up again, and it must be the selected node, so locking keeps
                // the selection on the program while its icon becomes 2.
                TreeNode locked = EntryByPath(app, sSleep);
                Assert.Equal(2, locked.ImageIndex);
                Assert.Same(locked, app.Tree.SelectedNode);
                app.Select(locked);
                // The details count the one process that the lock ended.
                Assert.Contains("ended by the lock: 1", app.Details.Text);
                app.Click("btnDeActivateAntiSpy");
                Assert.Equal(1, EntryByPath(app, sSleep).ImageIndex);
                // After unlocking, a new start of the same copy must still be running after 1.5
                // seconds; it is then killed so the test leaves no process behind.
                using (Process again = Process.Start(sSleep, "60"))
                {
                    Assert.False(again.WaitForExit(1500));
                    again.Kill();
                }
            }
        }

        [Fact]
        public void CloseStopsTheUpdateThread()
        {
            // No using block here: the form is closed first and the wrapper is disposed by hand
            // after the checks. The update thread id must be set and registered in
            // Module1.NotifyThreads while the window is open, and Close must clear both.
            App app = new App();
            uint dwThreadID = app.Blocker->dwTmrUpdProcThreadID;
            Assert.NotEqual(0u, dwThreadID);
            Assert.True(Module1.NotifyThreads.ContainsKey(dwThreadID));
            app.Form.Close();
            Assert.Equal(0u, app.Blocker->dwTmrUpdProcThreadID);
            Assert.False(Module1.NotifyThreads.ContainsKey(dwThreadID));
            app.Dispose();
        }

        [Fact]
        public void AntiSpyWritesTheProtectedValueAfterABackupAndTheDefaultBack()
        {
            using (App app = new App())
            {
                // Enabled is set to 1 first, so the backup taken on activation holds 1, which
                // deactivation brings back.
                Registry.SetValue(AdvertisingKey, "Enabled", 1);
                app.Select(app.Entry(7, "Advertising ID"));
                Color treeColor = app.Tree.BackColor;
                app.Click("btnActivateAntiSpy");
                Assert.Equal(treeColor, app.Tree.BackColor);
                Assert.Equal(0, Registry.GetValue(AdvertisingKey, "Enabled", null));
                Assert.Equal(2, app.Entry(7, "Advertising ID").StateImageIndex);
                app.Click("btnDeActivateAntiSpy");
                Assert.Equal(1, Registry.GetValue(AdvertisingKey, "Enabled", null));
                Assert.Equal(1, app.Entry(7, "Advertising ID").StateImageIndex);
                // Enabled is overwritten with 7 and RestoreBackup is run for id 100. Getting 1
                // back with a true result shows the backup is still there after deactivation.
                Registry.SetValue(AdvertisingKey, "Enabled", 7);
                Assert.True(Module1.RestoreBackup(app.Owner, 100, 0));
                Assert.Equal(1, Registry.GetValue(AdvertisingKey, "Enabled", null));
            }
        }

        [Fact]
        public void MarkAllTakesOnlyUncriticalEntriesAndAntiSpyOnTheCategoryOnlyMarkedOnes()
        {
            using (App app = new App())
            {
                app.Select(app.Root(7));
                // Marking all gives icon 10 to every entry except the third, which stays at 9, the
                // icon that unmarking later gives to all four.
                app.Click("btnSelectAllSubNodes");
                Assert.Equal(new[] { 10, 10, 9, 10 }, app.Root(7).Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
                // Activating on the category acts only on marked entries. Advertising ID is
                // written to 0 and the input personalization value stays absent. The state icons
                // go to 2 except on the unmarked third entry, which keeps 1.
                app.Click("btnActivateAntiSpy");
                Assert.Equal(0, Registry.GetValue(AdvertisingKey, "Enabled", null));
                Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\InputPersonalization", "RestrictImplicitTextCollection", null));
                Assert.Equal(new[] { 2, 2, 1, 2 }, app.Root(7).Nodes.Cast<TreeNode>().Select(n => n.StateImageIndex));
                app.Select(app.Root(7));
                app.Click("btnUnSelectAllSubNodes");
                Assert.Equal(new[] { 9, 9, 9, 9 }, app.Root(7).Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            }
        }

        [Fact]
        public void RestoreButtonBringsBackTheEntryOrItsWholeCategory()
        {
            using (App app = new App())
            {
                string sInputKey = @"HKEY_CURRENT_USER\Software\Microsoft\InputPersonalization";
                Registry.SetValue(AdvertisingKey, "Enabled", 1);
                // Both entries are activated one at a time, so each has its own backup taken after
                // Enabled was set to 1.
                foreach (string sEntry in new[] { "Advertising ID", "Input personalization" })
                {
                    app.Select(app.Entry(7, sEntry));
                    app.Click("btnActivateAntiSpy");
                }
                app.Select(app.Entry(7, "Advertising ID"));
                // The answer to the restore question sets the scope. With Yes only Advertising ID
                // is restored to 1, while input personalization keeps the value 1 that activation
                // wrote.
                app.Answer = DialogResult.Yes;
                app.Click("btnRestore");
                Assert.Equal(1, Registry.GetValue(AdvertisingKey, "Enabled", null));
                Assert.Equal(1, Registry.GetValue(sInputKey, "RestrictImplicitTextCollection", null));
                app.Select(app.Entry(7, "Advertising ID"));
                app.Click("btnActivateAntiSpy");
                // With No the whole category is restored: input personalization goes back to
                // having no value and state 1, and Advertising ID is 1 again.
                app.Answer = DialogResult.No;
                app.Click("btnRestore");
                Assert.Equal(1, Registry.GetValue(AdvertisingKey, "Enabled", null));
                Assert.Null(Registry.GetValue(sInputKey, "RestrictImplicitTextCollection", null));
                Assert.Equal(1, app.Entry(7, "Input personalization").StateImageIndex);
            }
        }

        [Fact]
        public void SuperUserShowsFlaggedEntriesAndIsKept()
        {
            using (App app = new App())
            {
                // Cloud content search is listed only in super-user mode, and the button text
                // changes to offer the opposite action.
                Assert.Null(app.Entry(7, "Cloud content search"));
                app.Click("toolStripSuperUser");
                Assert.Equal("Deactivate Super-User", app.Get<ToolStripButton>("toolStripSuperUser").Text);
                Assert.NotNull(app.Entry(7, "Cloud content search"));
            }
            // The second App(true) starts with super-user mode still on from the first App, so the
            // mode is kept across starts; switching it off hides the entry again.
            using (App app = new App(true))
            {
                Assert.True(Module1.IsSuperUser(app.Blocker));
                Assert.NotNull(app.Entry(7, "Cloud content search"));
                app.Click("toolStripSuperUser");
                Assert.Equal("Activate Super-User", app.Get<ToolStripButton>("toolStripSuperUser").Text);
                Assert.Null(app.Entry(7, "Cloud content search"));
            }
        }

        [Fact]
        public void DroppedFilesBecomeLockedEntriesAndADropWithoutAFileAddsNothing()
        {
            string sSleep = SleepCopy();
            using (App app = new App())
            {
                TreeView tree = app.Tree;
                // A drop naming a file that does not exist adds nothing: AddDroppedFiles then
                // returns false for the drag list, and no entry appears.
                DataObject missing = new DataObject(DataFormats.FileDrop, new[] { sSleep + ".missing" });
                // OnDragDrop is protected on Control, so the test calls it through reflection to
                // simulate a drop onto the tree.
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree, new object[] { new DragEventArgs(missing, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.False(Module1.AddDroppedFiles(app.Blocker, app.Form.m_pLSDragList));
                Assert.Null(EntryByPath(app, sSleep + ".missing"));
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { sSleep });
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree, new object[] { new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                // A dropped real file becomes an entry with icon 2, locked at once, so starting
                // that copy must end within 5 seconds.
                Assert.Equal(2, EntryByPath(app, sSleep).ImageIndex);
                using (Process sleep = Process.Start(sSleep, "60"))
                {
                    Assert.True(sleep.WaitForExit(5000));
                }
            }
        }

        [Fact]
        public void RefreshKeepsMarksExpandedRootsAndTheSelectedEntry()
        {
            using (App app = new App())
            {
                // Marks, a collapsed program root (Root(1)) and a selected entry are set before
                // the update button rebuilds the tree, and each must be the same afterwards.
                app.Select(app.Root(7));
                app.Click("btnSelectAllSubNodes");
                app.Root(1).Collapse();
                app.Select(app.Entry(7, "Feedback frequency"));
                app.Click("tbbtnUpdate");
                Assert.False(app.Root(1).IsExpanded);
                Assert.True(app.Root(7).IsExpanded);
                Assert.Equal("Feedback frequency", app.Tree.SelectedNode.Text);
                Assert.Equal(new[] { 10, 10, 9, 10 }, app.Root(7).Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            }
        }
    }
}
