namespace ExecutionLock
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using APMPGUI;

    /// <summary>
    /// The members of the main window that join it to the owner and the blocker.
    /// </summary>
    public partial class TfrmAPPBlocker : GUIDlgSafe
    {
        /// <summary>
        /// The settings name under which the window's left, top, width, height and state are kept.
        /// </summary>
        private const string WindowRectName = "WindowRect";

        public TfrmAPPBlocker()
        {
            // An index of 100 is written once 100 hits are stored, so the array has 101 slots.
            this.m_pFoundNodes = new TreeNode[101];
            this.m_iCurFoundNode = -1;
        }

        /// <summary>
        /// Restores the window rect, replaces the placeholder texts, raises the owner's "main window
        /// is up" flag, takes dropped files, and starts the start-up timer.
        /// </summary>
        public unsafe bool OnShowApp()
        {
            uint uLeft, uTop, uWidth, uHeight, uState;
            sbyte* pName = (sbyte*)Marshal.StringToHGlobalAnsi(WindowRectName);
            if (Module1.ReadNumberSet(this.m_pLSOwner, pName, &uLeft, &uTop, &uWidth, &uHeight, &uState))
            {
                base.Bounds = new Rectangle((int)uLeft, (int)uTop, (int)uWidth, (int)uHeight);
                if ((FormWindowState)uState == FormWindowState.Maximized)
                {
                    this.btnMaximize_Click(this, EventArgs.Empty);
                }
            }
            Marshal.FreeHGlobal((IntPtr)pName);
            this.DoReplaceTexts(base.Controls);
            this.m_curColor = this.tvJobs.BackColor;
            this.m_pLSOwner->bMainWindowUp = 1;
            // Mono hands dropped files to the DragDrop event, not as a window message.
            base.AllowDrop = true;
            this.tvJobs.AllowDrop = true;
            base.DragEnter += new DragEventHandler(this.TfrmAPPBlocker_DragEnter);
            base.DragDrop += new DragEventHandler(this.TfrmAPPBlocker_DragDrop);
            this.tvJobs.DragEnter += new DragEventHandler(this.TfrmAPPBlocker_DragEnter);
            this.tvJobs.DragDrop += new DragEventHandler(this.TfrmAPPBlocker_DragDrop);
            this.OnReg();
            Module1.UpdateServiceItems(this.m_pAPPBlocker, this.toolStripServiceStart, this.toolStripServiceStop);
            this.tmrStartUp.Start();
            return true;
        }

        /// <summary>
        /// A designer text that starts with 1 is a placeholder for the text file's entry named
        /// like the control.
        /// </summary>
        private unsafe void DoReplaceTexts(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string sText = Module1.GetOwnerText(this.m_pLSOwner, control.Name);
                if (control.Text.StartsWith("1") && (sText != null))
                {
                    control.Text = sText;
                }
                ToolStrip toolStrip = control as ToolStrip;
                if (toolStrip != null)
                {
                    this.DoReplaceTexts(toolStrip.Items);
                }
                this.DoReplaceTexts(control.Controls);
            }
        }

        private unsafe void DoReplaceTexts(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                string sText = Module1.GetOwnerText(this.m_pLSOwner, item.Name);
                if ((item.Text != null) && item.Text.StartsWith("1") && (sText != null))
                {
                    item.Text = sText;
                }
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                {
                    this.DoReplaceTexts(dropDownItem.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree and clears the search.
        /// </summary>
        public unsafe bool DoLSUpdate()
        {
            bool flag = Module1.UpdateAPPTree(this.m_pAPPBlocker, this.tvJobs);
            this.m_pLastNode = this.tvJobs.SelectedNode;
            this.m_iCurFoundNode = -1;
            Array.Clear(this.m_pFoundNodes, 0, this.m_pFoundNodes.Length);
            this.cmbSearch.BackColor = SystemColors.Window;
            return flag;
        }

        /// <summary>
        /// Consumes the owner's show message.
        /// </summary>
        public bool OnMsgApp(Message m)
        {
            if (m.Msg == 0x7f3)
            {
                this.DoShowNormal();
                return true;
            }
            return false;
        }

        public unsafe bool APMSaveWindowRect()
        {
            Rectangle rect = (base.WindowState == FormWindowState.Normal) ? base.Bounds : base.RestoreBounds;
            sbyte* pName = (sbyte*)Marshal.StringToHGlobalAnsi(WindowRectName);
            bool flag = Module1.WriteNumberSet(this.m_pLSOwner, pName, (uint)rect.Left, (uint)rect.Top, (uint)rect.Width, (uint)rect.Height, (uint)base.WindowState);
            Marshal.FreeHGlobal((IntPtr)pName);
            return flag;
        }

        /// <summary>
        /// Frees what the form allocated.
        /// </summary>
        private unsafe void ReleaseMembers()
        {
            // Mono's tree still draws its selected node while it loses the focus, so the nodes go
            // before the image lists that they show.
            this.tvJobs.Nodes.Clear();
            if (this.components != null)
            {
                this.components.Dispose();
            }
            if (this.m_pLSDragList != null)
            {
                Module1.FreeStringList(this.m_pLSDragList);
                this.m_pLSDragList = null;
            }
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            // The Webdings glyph follows: 2 restores, 1 maximizes.
            if (base.WindowState == FormWindowState.Maximized)
            {
                base.WindowState = FormWindowState.Normal;
                this.btnMaximize.Text = "1";
            }
            else
            {
                base.WindowState = FormWindowState.Maximized;
                this.btnMaximize.Text = "2";
            }
        }

        /// <summary>
        /// Both AntiSpy buttons: activating AntiSpy deactivates the selected entry, or the marked
        /// entries of a selected category; deactivating AntiSpy activates them again.
        /// </summary>
        private unsafe void btnActivateAntiSpy_Click(object sender, EventArgs e)
        {
            bool bActivate = sender != this.btnActivateAntiSpy;
            TreeNode node = this.tvJobs.SelectedNode;
            TAPPItem tag = (node != null) ? (node.Tag as TAPPItem) : null;
            if ((tag != null) && tag.bValid)
            {
                bool flag = this.DoSetEnabled(false);
                if (tag.pExeLock != null)
                {
                    Module1.ChangeExeLockState(this.m_pAPPBlocker, tag.pExeLock, bActivate);
                }
                else
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        TAPPItem item = (TAPPItem)child.Tag;
                        if (child.ImageIndex == 10)
                        {
                            Module1.ChangeExeLockState(this.m_pAPPBlocker, item.pExeLock, bActivate);
                        }
                    }
                }
                if (flag)
                {
                    this.DoSetEnabled(true);
                }
                this.OnUpdate();
            }
        }

        private unsafe void btnAdminCall_Click(object sender, EventArgs e)
        {
            if (Module1.ShowErrorDialog(this.m_pLSOwner, null, Module1.XLS_TXT_BZN_EXECUTIONLOCK(this.m_pLSOwner), Module1.XLS_ASK_EXECUTE_AS_ADMIN(this.m_pLSOwner), null, null, null, null, null, null, null))
            {
                ProcessStartInfo info = new ProcessStartInfo(Application.ExecutablePath);
                info.UseShellExecute = true;
                info.Verb = "runas";
                try
                {
                    Process.Start(info);
                    this.m_bCallAsAdminInt = true;
                    this.OnCloseApp();
                }
                catch (Win32Exception)
                {
                    // The raise was refused; this instance goes on.
                }
            }
        }

        private unsafe void tbbtnDSGVO_Click(object sender, EventArgs e)
        {
            Module1.OpenLink(this.m_pLSOwner, Module1.XLS_HTTP_Zenritor(this.m_pLSOwner, null), false);
            Module1.Sleep(100);
        }

        private unsafe void TfrmAPPBlocker_Activated(object sender, EventArgs e)
        {
            Module1.AttachWindow(this.m_pLSOwner, (HWND__*)base.Handle.ToPointer(), false);
        }

        private void TfrmAPPBlocker_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private unsafe void TfrmAPPBlocker_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null)
            {
                this.m_pLSDragList = Module1.CreateStringList(this.m_pLSDragList, this.m_pLSOwner);
                foreach (string sFile in files)
                {
                    sbyte* pFile = (sbyte*)Marshal.StringToHGlobalAnsi(sFile);
                    Module1.AddToStringList(this.m_pLSDragList, pFile);
                    Marshal.FreeHGlobal((IntPtr)pFile);
                }
                this.OnDropFiles(this.m_pLSDragList);
            }
        }
    }
}
