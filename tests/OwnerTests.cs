/*
 * Checks the owner side of the window: links, the about box, the licence and administrator
 * prompts, and window state and size kept across starts. It also covers the message filter, the
 * service menu, the update check, reference counting of the shared TLSOwner block, and registry
 * backups. Opened links and shown messages are read back from App.OpenedLinks and app.Dialogs, and
 * app.Answer supplies the reply to any question. Tests that leave a version file or a running
 * service remove it at the end, because later tests start a new App on top of that state.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using APMPGUI;
using Microsoft.Win32;
using Xunit;

namespace ExecutionLock.Tests
{
    public unsafe class OwnerTests
    {
        [Fact]
        public void MenuLinksOpenThroughTheShell()
        {
            using (App app = new App())
            {
                // Each button opens one link, and OpenedLinks returns them in click order, with
                // the link clicked in the details pane last; support opens a mailto address
                // through the same path.
                foreach (string sItem in new[] { "btnFacebook", "btnTwitter", "btnNews", "tbbtnHelp", "tbbtnSupport", "tbbtnDSGVO" })
                {
                    app.Click(sItem);
                }
                app.Call("reEXEInfo_LinkClicked", app.Details, new LinkClickedEventArgs("https://www.example.com/clicked"));
                Assert.Equal(new[] { "https://facebook.example.com/executionlock", "https://twitter.example.com/executionlock", "https://www.example.com/newsletter", "https://www.example.com/help", "mailto:support@example.com", "https://www.example.com/privacy", "https://www.example.com/clicked" }, App.OpenedLinks());
            }
        }

        [Fact]
        public void EmptyLinkOpensTheHomePageOnlyWhenAsked()
        {
            using (App app = new App())
            {
                // With no link and false, nothing opens and the call returns false. With true, the
                // home page opens instead, and it is the only link recorded.
                Assert.False(Module1.OpenLink(app.Owner, null, false));
                Assert.True(Module1.OpenLink(app.Owner, null, true));
                Assert.Equal(new[] { "https://www.example.com/" }, App.OpenedLinks());
            }
        }

        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            using (App app = new App())
            {
                app.Click("tbbtnAbout");
                // The about text is the name followed by the assembly version, and it is the last
                // message recorded.
                Assert.Equal("ExecutionLock " + typeof(Program).Assembly.GetName().Version, app.Dialogs.Last());
            }
        }

        [Fact]
        public void LicenceIsRefusedAndTheOrderPageIsOffered()
        {
            using (App app = new App())
            {
                // The licence check refuses here, and the register button stays available even
                // after Yes has opened the order page.
                Assert.False(Module1.XLS_IsRegOK(app.Owner, null, true));
                Assert.True(app.Get<ToolStripButton>("btnReg").Available);
                app.Answer = DialogResult.Yes;
                app.Click("btnReg");
                Assert.Equal(new[] { "https://www.example.com/order" }, App.OpenedLinks());
                Assert.True(app.Get<ToolStripButton>("btnReg").Available);
            }
        }

        [Fact]
        public void RunAsAdministratorIsOfferedOnlyWithoutThoseRights()
        {
            using (App app = new App())
            {
                // bIsOwnerAdmin follows IsAdministrator, CanRunAsAdmin is its opposite, and the
                // run-as-administrator button is available only when the rights are missing. The
                // three checks hold whether or not the tests run with those rights.
                Assert.Equal(Module1.IsAdministrator(), app.Blocker->bIsOwnerAdmin != 0);
                Assert.Equal(!Module1.IsAdministrator(), Module1.CanRunAsAdmin(app.Owner));
                Assert.Equal(Module1.CanRunAsAdmin(app.Owner) && (app.Blocker->bIsOwnerAdmin == 0), app.Get<ToolStripButton>("tbbtnRunAsAdmin").Available);
            }
        }

        [Fact]
        public void MaximizeTogglesAndTheRectIsKeptForTheNextStart()
        {
            using (App app = new App())
            {
                // The button text is "2" while the window is maximized and "1" when it is back to
                // normal.
                app.Click("btnMaximize");
                Assert.Equal(FormWindowState.Maximized, app.Form.WindowState);
                Assert.Equal("2", app.Get<ToolStripButton>("btnMaximize").Text);
                app.Click("btnMaximize");
                Assert.Equal(FormWindowState.Normal, app.Form.WindowState);
                Assert.Equal("1", app.Get<ToolStripButton>("btnMaximize").Text);
            }
            // Bounds are set, then messages are pumped until the width takes effect, so this App
            // saves the new rect when disposed; the next App(true) must come up with exactly that
            // rect.
            using (App app = new App(true))
            {
                app.Form.Bounds = new System.Drawing.Rectangle(40, 30, 900, 500);
                App.Pump(() => app.Form.Width == 900);
            }
            using (App app = new App(true))
            {
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 500), app.Form.Bounds);
            }
        }

        [Fact]
        public void ShowMessageBringsTheMinimizedWindowBack()
        {
            using (App app = new App())
            {
                // Pumping once lets the minimize take effect before the filter sees a message.
                app.Form.WindowState = FormWindowState.Minimized;
                App.Pump(() => true);
                // The filter built on the owner and the form returns true for message 0x7f3 and
                // false for 0x7f4, and handling the first one brings the minimized window back to
                // normal.
                using (LSMessageFilter filter = new LSMessageFilter(app.Owner, app.Form))
                {
                    Message message = Message.Create(app.Form.Handle, 0x7f3, IntPtr.Zero, IntPtr.Zero);
                    Assert.True(filter.PreFilterMessage(ref message));
                    Message other = Message.Create(app.Form.Handle, 0x7f4, IntPtr.Zero, IntPtr.Zero);
                    Assert.False(filter.PreFilterMessage(ref other));
                }
                Assert.Equal(FormWindowState.Normal, app.Form.WindowState);
                // The owner keeps the form's handle in hWndProgram.
                Assert.Equal(app.Form.Handle, (IntPtr)app.Owner->hWndProgram);
            }
        }

        [Fact]
        public void ServiceMenuStartsAndStopsTheServiceAndCloseRestartsIt()
        {
            using (App app = new App())
            {
                // Start and stop are shown one at a time, following whether the service runs.
                ToolStripMenuItem start = app.Get<ToolStripMenuItem>("toolStripServiceStart");
                ToolStripMenuItem stop = app.Get<ToolStripMenuItem>("toolStripServiceStop");
                Assert.True(start.Available && !stop.Available);
                app.Click("toolStripServiceStart");
                Assert.True(Module1.IsServiceRunning(app.Owner));
                Assert.True(!start.Available && stop.Available);
                app.Click("toolStripServiceStop");
                Assert.False(Module1.IsServiceRunning(app.Owner));
                Assert.True(start.Available && !stop.Available);
                // The service is started once more before the App is disposed, and it is still
                // running afterwards, so the test stops it to leave no service behind.
                app.Click("toolStripServiceStart");
            }
            Assert.True(LSServiceManager.IsRunning());
            LSServiceManager.Stop();
        }

        [Fact]
        public void UpdateCheckOffersNewerVersionsAndSaysWhenThereIsNone()
        {
            // With the version file equal to the assembly version, a quiet check (false) returns
            // false and shows no dialog, while the button reports the newest version. A file
            // saying 99.0 makes the check return true and ask, and Yes opens the download page.
            File.WriteAllText(App.VersionFile, typeof(Program).Assembly.GetName().Version + "\n");
            using (App app = new App())
            {
                int iDialogs = app.Dialogs.Count;
                Assert.False(Module1.CheckForUpdate(app.Blocker, false));
                Assert.Equal(iDialogs, app.Dialogs.Count);
                app.Click("tbbtnChkUpdate");
                Assert.Equal("You have the newest version.", app.Dialogs.Last());
                File.WriteAllText(App.VersionFile, "99.0\n");
                app.Answer = DialogResult.Yes;
                Assert.True(Module1.CheckForUpdate(app.Blocker, false));
                Assert.Equal("A newer version is available. Open the download page?", app.Dialogs.Last());
                Assert.Equal(new[] { "https://www.example.com/download" }, App.OpenedLinks());
            }
            File.Delete(App.VersionFile);
        }

        [Fact]
        public void OwnerIsFreedWithItsLastReferenceAndDoubleDisposeReleasesOnce()
        {
            // InitializeOwner leaves a count of 1, so the first AddOwnerRef returns 2. Assigning
            // m_pLSOwner adds no reference, so the test adds the one the xml's Dispose releases
            // (3, then 2 after two Dispose calls). The filter constructor adds one (3) and its two
            // Dispose calls release one (2), so the last two releases return 1 and 0.
            TLSOwner* pLSOwner = (TLSOwner*)Marshal.AllocHGlobal(sizeof(TLSOwner));
            Assert.True(Module1.InitializeOwner(pLSOwner));
            Assert.Equal(2, Module1.AddOwnerRef(pLSOwner));
            TAPPXML xml = new TAPPXML();
            xml.m_pLSOwner = pLSOwner;
            Module1.AddOwnerRef(pLSOwner);
            xml.Dispose();
            xml.Dispose();
            Assert.Equal(2, pLSOwner->iRefCount);
            LSMessageFilter filter = new LSMessageFilter(pLSOwner, null);
            Assert.Equal(3, pLSOwner->iRefCount);
            filter.Dispose();
            filter.Dispose();
            Assert.Equal(1, Module1.ReleaseOwnerRef(pLSOwner));
            Assert.Equal(0, Module1.ReleaseOwnerRef(pLSOwner));
        }

        [Fact]
        public void RestoreTakesOneEntryByIdOrEveryEntryOfAType()
        {
            using (App app = new App())
            {
                // Worked trace: A starts as 1. The first write for id 500 keeps 1 and writes 0,
                // and the second write for that id does not replace the kept value, since
                // restoring 500 gives 1. B and C read 0 afterwards. Restoring id 500 touches only
                // A, and restoring it again returns false. Restoring type 7 removes B and leaves
                // C, of type 8, at 0.
                string sKey = @"HKEY_CURRENT_USER\Software\Microsoft\RestoreTest";
                Registry.SetValue(sKey, "A", 1);
                Module1.WriteBackedUpValue(500, 7, sKey, "A", 0);
                Module1.WriteBackedUpValue(500, 7, sKey, "A", 5);
                Module1.WriteBackedUpValue(501, 7, sKey, "B", 0);
                Module1.WriteBackedUpValue(502, 8, sKey, "C", 0);
                Assert.True(Module1.RestoreBackup(app.Owner, 500, 0));
                Assert.Equal(1, Registry.GetValue(sKey, "A", null));
                Assert.Equal(0, Registry.GetValue(sKey, "B", null));
                Assert.False(Module1.RestoreBackup(app.Owner, 500, 0));
                Assert.True(Module1.RestoreBackup(app.Owner, 7, 0));
                Assert.Null(Registry.GetValue(sKey, "B", null));
                Assert.Equal(0, Registry.GetValue(sKey, "C", null));
            }
        }
    }
}
