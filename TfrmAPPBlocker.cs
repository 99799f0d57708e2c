/*
 * Main window: a tree of entries that Module1 fills from the blocker, a details box for the
 * selected node, a search box that walks the tree, and tool strips that act on the selection or on
 * the service. The form passes the owner and blocker pointers set by Program into Module1 calls
 * and keeps its controls in step. Start-up is staged: Shown calls OnShowApp, which starts
 * tmrStartUp, and that tick takes over the owner's window handles, builds the tree and starts the
 * 5 s refresh. Closing is staged too: OnCloseApp arms a 500 ms close timer, and FormClosed then
 * runs OnClosedApp.
 */
namespace ExecutionLock
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;

    public partial class TfrmAPPBlocker : Form
    {
        /// <summary>
        /// Owns the timers, the tooltip and the image list created with it; ReleaseMembers disposes
        /// it after clearing the tree.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Search hits for the current query, read by btnSearch_Click. Slots are filled from index
        /// 0, and the code stops adding once the index reaches 100.
        /// </summary>
        public System.Windows.Forms.TreeNode[] m_pFoundNodes = null;
        /// <summary>
        /// Holds -1 when no search result is active, so the next search press runs a fresh search.
        /// Otherwise it is the slot that the next press will select.
        /// </summary>
        public int m_iCurFoundNode = 0;
        /// <summary>
        /// Raised in btnSearch_Click just before a found node is selected and lowered once the
        /// selection is made; it stays raised when the stored slot is empty.
        /// </summary>
        public bool m_bOnFindNode = false;
        /// <summary>
        /// Set by Program.CreateMainWindow before layout and passed to most Module1 calls; Program
        /// frees it only after the form is disposed, so it outlives the form's handlers.
        /// </summary>
        public unsafe TAPPBlocker* m_pAPPBlocker;
        public unsafe TLSDragFiles* m_pLSDragFiles;
        /// <summary>
        /// Created on the first drop; later drops pass the current list back to CreateStringList.
        /// ReleaseMembers frees it and sets it to null.
        /// </summary>
        public unsafe TLSStringList* m_pLSDragList;
        /// <summary>
        /// Raised when an elevated copy of the program has been started, just before this instance
        /// begins closing.
        /// </summary>
        public bool m_bCallAsAdminInt = false;
        /// <summary>
        /// True from a key press in the tree until its release, and for the span of each timed
        /// detail refresh; tvJobs_AfterSelect updates the details only while it is true.
        /// </summary>
        public bool m_bKeyDown = false;
        /// <summary>
        /// Passed to XLS_IsRegOK in OnReg.
        /// </summary>
        public unsafe sbyte* m_pProductID;
        public unsafe sbyte* m_pUsrNam;
        /// <summary>
        /// The owner's gauge-text handle as it was before this form replaced it; OnClosedApp writes
        /// it back.
        /// </summary>
        public unsafe HWND__* m_hWndOldAltGauge;
        /// <summary>
        /// The owner's parent handle as it was before this form replaced it; OnClosedApp writes it
        /// back.
        /// </summary>
        public unsafe HWND__* m_hWndParent;
        /// <summary>
        /// Allocated and zeroed by Program.CreateMainWindow, so bCanAltGaugeTxt and uHelpFlg start
        /// at 0 unless some other code sets them.
        /// </summary>
        public unsafe TLSUserConfig* m_pLSUserConfig;
        public unsafe TLSErrHandler* m_pLSErrHandler;
        /// <summary>
        /// Shared with the message filter and with Program, which releases its reference after the
        /// form is disposed. OnStartUpTimer, DoShowNormal and OnClosedApp each check it for null
        /// before writing its window handles.
        /// </summary>
        public unsafe TLSOwner* m_pLSOwner;
        public unsafe TLSSkin* m_pLSSkin;
        public unsafe TLSFile* m_pLSFile;
        public unsafe tag_TLSLngFil* m_pSelFiles;
        public uint m_dwSelFiles;
        /// <summary>
        /// The node whose details were last shown; comparing the new selection with it gives the
        /// bIsNew flag passed to SelectAPPItem.
        /// </summary>
        public System.Windows.Forms.TreeNode m_pLastNode;
        /// <summary>
        /// Raised by a left press on the title strip and lowered when the form deactivates; only
        /// while it is raised does a drag move the window.
        /// </summary>
        public bool m_bLocPointValid = false;
        /// <summary>
        /// Press point in the coordinates of the element that raised the press.
        /// </summary>
        public Point m_LocPoint;
        public FormBorderStyle m_FormBorderStyle;
        /// <summary>
        /// The tree's back color captured in OnShowApp; DoSetEnabled(true) puts it back after the
        /// gray busy color.
        /// </summary>
        public Color m_curColor;

        /// <summary>
        /// Designer layout. The form's controls are added as pnlMain, progressBar, pnlButton, and
        /// docking lays out the last added first. So pnlButton takes the top, the 12-pixel progress
        /// bar sits under it, and pnlMain fills the rest. The close, maximize and minimize items
        /// sit right-aligned on the dark title strip, and the function strip is docked to the
        /// bottom of pnlWarning.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ExecutionLock.TfrmAPPBlocker));
            this.tmrStartUp = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlButton = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnFacebook = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTwitter = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnDSGVO = new System.Windows.Forms.ToolStripMenuItem();
            this.tbsepChkUpdate = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnChkUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tbsepFunc1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripServiceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripServiceStop = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.btnMaximize = new System.Windows.Forms.ToolStripButton();
            this.btnMinimize = new System.Windows.Forms.ToolStripButton();
            this.tsSepSystem = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnRunAsAdmin = new System.Windows.Forms.ToolStripButton();
            this.tbbtnUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnReg = new System.Windows.Forms.ToolStripButton();
            this.lblTitle = new System.Windows.Forms.ToolStripLabel();
            this.tbSepFunc2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSuperUser = new System.Windows.Forms.ToolStripButton();
            this.lblInfo = new System.Windows.Forms.Label();
            this.toolStripDropDownBackup = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripRestoreDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.toolStripFunc = new System.Windows.Forms.ToolStrip();
            this.btnActivateAntiSpy = new System.Windows.Forms.ToolStripButton();
            this.btnDeActivateAntiSpy = new System.Windows.Forms.ToolStripButton();
            this.btnSelectAllSubNodes = new System.Windows.Forms.ToolStripButton();
            this.btnUnSelectAllSubNodes = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.lblInfoWarning = new System.Windows.Forms.Label();
            this.lblRemoved = new System.Windows.Forms.Label();
            this.lblDeactivated = new System.Windows.Forms.Label();
            this.lblActivated = new System.Windows.Forms.Label();
            this.pbRemoved = new System.Windows.Forms.PictureBox();
            this.pbDeactivated = new System.Windows.Forms.PictureBox();
            this.pbActivated = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.pnlEXEInfo = new System.Windows.Forms.Panel();
            this.reEXEInfo = new System.Windows.Forms.RichTextBox();
            this.tvJobs = new System.Windows.Forms.TreeView();
            this.ilAppBlocker = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.tmrInfoUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlButton.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnlWarning.SuspendLayout();
            this.toolStripFunc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeactivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbActivated)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlEXEInfo.SuspendLayout();
            base.SuspendLayout();
            this.tmrStartUp.Tick += new EventHandler(this.tmrStartUp_Tick);
            this.pnlButton.AutoSize = true;
            this.pnlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlButton.Controls.Add(this.toolStrip);
            this.pnlButton.Controls.Add(this.pnlWarning);
            this.pnlButton.Dock = DockStyle.Top;
            this.pnlButton.Location = new Point(0, 0);
            this.pnlButton.Margin = new Padding(4);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new Size(1245, 132);
            this.pnlButton.TabIndex = 1;
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = SystemColors.ControlDarkDark;
            this.toolStrip.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip.GripMargin = new Padding(0);
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripDropDownMenu, this.btnClose, this.btnMaximize, this.btnMinimize, this.tsSepSystem, this.tbbtnRunAsAdmin, this.tbbtnUpdate, this.btnReg, this.lblTitle, this.tbSepFunc2, this.toolStripButtonInfo, this.toolStripSuperUser, this.toolStripDropDownBackup });
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(1245, 40);
            this.toolStrip.TabIndex = 26;
            this.toolStrip.MouseDoubleClick += new MouseEventHandler(this.toolStrip_MouseDoubleClick);
            this.toolStrip.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.toolStrip.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.toolStripDropDownMenu.BackColor = Color.Transparent;
            this.toolStripDropDownMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownMenu.DropDownItems.AddRange(new ToolStripItem[] { this.btnFacebook, this.btnTwitter, this.btnNews, this.toolStripSeparator12, this.tbbtnHelp, this.tbbtnSupport, this.tbbtnAbout, this.tbbtnDSGVO, this.tbsepChkUpdate, this.tbbtnChkUpdate, this.tbsepFunc1, this.toolStripServiceStart, this.toolStripServiceStop });
            this.toolStripDropDownMenu.Image = (Image)resources.GetObject("toolStripDropDownMenu.Image");
            this.toolStripDropDownMenu.ImageTransparentColor = Color.Transparent;
            this.toolStripDropDownMenu.Name = "toolStripDropDownMenu";
            this.toolStripDropDownMenu.Size = new Size(45, 37);
            this.btnFacebook.Image = (Image)resources.GetObject("btnFacebook.Image");
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new Size(234, 22);
            this.btnFacebook.Text = "facebook";
            this.btnFacebook.Click += new EventHandler(this.btnFacebook_Click);
            this.btnTwitter.Image = (Image)resources.GetObject("btnTwitter.Image");
            this.btnTwitter.Name = "btnTwitter";
            this.btnTwitter.Size = new Size(234, 22);
            this.btnTwitter.Text = "twitter";
            this.btnTwitter.Click += new EventHandler(this.btnTwitter_Click);
            this.btnNews.Image = (Image)resources.GetObject("btnNews.Image");
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new Size(234, 22);
            this.btnNews.Text = "Newsletter";
            this.btnNews.Click += new EventHandler(this.btnNews_Click);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(231, 6);
            this.tbbtnHelp.Image = (Image)resources.GetObject("tbbtnHelp.Image");
            this.tbbtnHelp.Name = "tbbtnHelp";
            this.tbbtnHelp.Size = new Size(234, 22);
            this.tbbtnHelp.Text = "Help";
            this.tbbtnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.tbbtnSupport.Image = (Image)resources.GetObject("tbbtnSupport.Image");
            this.tbbtnSupport.Name = "tbbtnSupport";
            this.tbbtnSupport.Size = new Size(234, 22);
            this.tbbtnSupport.Text = "Support";
            this.tbbtnSupport.Click += new EventHandler(this.tbbtnSupport_Click);
            this.tbbtnAbout.Image = (Image)resources.GetObject("tbbtnAbout.Image");
            this.tbbtnAbout.Name = "tbbtnAbout";
            this.tbbtnAbout.Size = new Size(234, 22);
            this.tbbtnAbout.Text = "About";
            this.tbbtnAbout.Click += new EventHandler(this.btnAbout_Click);
            this.tbbtnDSGVO.Image = (Image)resources.GetObject("tbbtnDSGVO.Image");
            this.tbbtnDSGVO.Name = "tbbtnDSGVO";
            this.tbbtnDSGVO.Size = new Size(234, 22);
            this.tbbtnDSGVO.Text = "1Datenschutzverodnung";
            this.tbbtnDSGVO.Click += new EventHandler(this.tbbtnDSGVO_Click);
            this.tbsepChkUpdate.Name = "tbsepChkUpdate";
            this.tbsepChkUpdate.Size = new Size(231, 6);
            this.tbbtnChkUpdate.Image = (Image)resources.GetObject("tbbtnChkUpdate.Image");
            this.tbbtnChkUpdate.Name = "tbbtnChkUpdate";
            this.tbbtnChkUpdate.Size = new Size(234, 22);
            this.tbbtnChkUpdate.Text = "CheckUpdate";
            this.tbbtnChkUpdate.Click += new EventHandler(this.btnChkUpdate_Click);
            this.tbsepFunc1.Name = "tbsepFunc1";
            this.tbsepFunc1.Size = new Size(231, 6);
            this.toolStripServiceStart.Image = (Image)resources.GetObject("toolStripServiceStart.Image");
            this.toolStripServiceStart.Name = "toolStripServiceStart";
            this.toolStripServiceStart.Size = new Size(234, 22);
            this.toolStripServiceStart.Text = "1Dienst starten";
            this.toolStripServiceStart.Click += new EventHandler(this.toolStripServiceStart_Click);
            this.toolStripServiceStop.Image = (Image)resources.GetObject("toolStripServiceStop.Image");
            this.toolStripServiceStop.Name = "toolStripServiceStop";
            this.toolStripServiceStop.Size = new Size(234, 22);
            this.toolStripServiceStop.Text = "1Service Stoppen";
            this.toolStripServiceStop.Click += new EventHandler(this.toolStripServiceStop_Click);
            this.btnClose.Alignment = ToolStripItemAlignment.Right;
            this.btnClose.AutoToolTip = false;
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.Font = new System.Drawing.Font("Webdings", 9.1343288f);
            this.btnClose.ForeColor = SystemColors.ControlLight;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageTransparentColor = Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(29, 37);
            this.btnClose.Text = "r";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnMaximize.Alignment = ToolStripItemAlignment.Right;
            this.btnMaximize.AutoToolTip = false;
            this.btnMaximize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMaximize.Font = new System.Drawing.Font("Webdings", 9.1343288f);
            this.btnMaximize.ForeColor = SystemColors.ControlLight;
            this.btnMaximize.Image = (Image)resources.GetObject("btnMaximize.Image");
            this.btnMaximize.ImageTransparentColor = Color.Transparent;
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new Size(29, 37);
            this.btnMaximize.Text = "1";
            this.btnMaximize.Click += new EventHandler(this.btnMaximize_Click);
            this.btnMinimize.Alignment = ToolStripItemAlignment.Right;
            this.btnMinimize.AutoToolTip = false;
            this.btnMinimize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMinimize.Font = new System.Drawing.Font("Webdings", 9.1343288f);
            this.btnMinimize.ForeColor = SystemColors.ControlLight;
            this.btnMinimize.Image = (Image)resources.GetObject("btnMinimize.Image");
            this.btnMinimize.ImageTransparentColor = Color.Transparent;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(29, 37);
            this.btnMinimize.Text = "0";
            this.btnMinimize.Click += new EventHandler(this.btnMinimize_Click);
            this.tsSepSystem.Alignment = ToolStripItemAlignment.Right;
            this.tsSepSystem.AutoSize = false;
            this.tsSepSystem.BackColor = SystemColors.ControlDarkDark;
            this.tsSepSystem.ForeColor = SystemColors.ControlText;
            this.tsSepSystem.Name = "tsSepSystem";
            this.tsSepSystem.Size = new Size(20, 40);
            this.tbbtnRunAsAdmin.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnRunAsAdmin.BackColor = Color.Transparent;
            this.tbbtnRunAsAdmin.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsAdmin.Image = (Image)resources.GetObject("tbbtnRunAsAdmin.Image");
            this.tbbtnRunAsAdmin.ImageTransparentColor = Color.Transparent;
            this.tbbtnRunAsAdmin.Margin = new Padding(4, 1, 4, 2);
            this.tbbtnRunAsAdmin.Name = "tbbtnRunAsAdmin";
            this.tbbtnRunAsAdmin.Overflow = ToolStripItemOverflow.Never;
            this.tbbtnRunAsAdmin.Size = new Size(36, 37);
            this.tbbtnRunAsAdmin.Click += new EventHandler(this.btnAdminCall_Click);
            this.tbbtnUpdate.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnUpdate.BackColor = Color.Transparent;
            this.tbbtnUpdate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnUpdate.Image = (Image)resources.GetObject("tbbtnUpdate.Image");
            this.tbbtnUpdate.ImageTransparentColor = Color.Transparent;
            this.tbbtnUpdate.Margin = new Padding(4, 1, 4, 2);
            this.tbbtnUpdate.Name = "tbbtnUpdate";
            this.tbbtnUpdate.Size = new Size(36, 37);
            this.tbbtnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnReg.Alignment = ToolStripItemAlignment.Right;
            this.btnReg.BackColor = Color.Transparent;
            this.btnReg.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnReg.Image = (Image)resources.GetObject("btnReg.Image");
            this.btnReg.ImageTransparentColor = Color.Transparent;
            this.btnReg.Margin = new Padding(4, 1, 4, 2);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(36, 37);
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            this.lblTitle.ForeColor = SystemColors.ControlLight;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(43, 37);
            this.lblTitle.Text = "1Title";
            this.lblTitle.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.lblTitle.DoubleClick += new EventHandler(this.lblTitle_DoubleClick);
            this.lblTitle.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.tbSepFunc2.Alignment = ToolStripItemAlignment.Right;
            this.tbSepFunc2.AutoSize = false;
            this.tbSepFunc2.BackColor = SystemColors.ControlDarkDark;
            this.tbSepFunc2.ForeColor = SystemColors.ControlText;
            this.tbSepFunc2.Name = "tbSepFunc2";
            this.tbSepFunc2.Size = new Size(20, 40);
            this.toolStripButtonInfo.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonInfo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfo.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonInfo.Image = (Image)resources.GetObject("toolStripButtonInfo.Image");
            this.toolStripButtonInfo.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonInfo.Margin = new Padding(4, 1, 4, 2);
            this.toolStripButtonInfo.Name = "toolStripButtonInfo";
            this.toolStripButtonInfo.Size = new Size(36, 37);
            this.toolStripButtonInfo.Text = "toolStripButtonInfo";
            this.toolStripButtonInfo.Click += new EventHandler(this.toolStripButtonInfo_Click);
            this.toolStripSuperUser.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSuperUser.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripSuperUser.ForeColor = SystemColors.ControlLight;
            this.toolStripSuperUser.Image = (Image)resources.GetObject("toolStripSuperUser.Image");
            this.toolStripSuperUser.ImageTransparentColor = Color.Transparent;
            this.toolStripSuperUser.Margin = new Padding(4, 1, 4, 2);
            this.toolStripSuperUser.Name = "toolStripSuperUser";
            this.toolStripSuperUser.Size = new Size(36, 37);
            this.toolStripSuperUser.Text = "toolStripButtonSuperUser";
            this.toolStripSuperUser.Click += new EventHandler(this.toolStripSuperUser_Click);
            this.toolStripDropDownBackup.Alignment = ToolStripItemAlignment.Right;
            this.toolStripDropDownBackup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownBackup.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripRestoreDefault });
            this.toolStripDropDownBackup.Image = (Image)resources.GetObject("toolStripDropDownBackup.Image");
            this.toolStripDropDownBackup.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownBackup.Name = "toolStripDropDownBackup";
            this.toolStripDropDownBackup.Size = new Size(45, 37);
            this.toolStripDropDownBackup.Text = "Backup";
            this.toolStripRestoreDefault.Name = "toolStripRestoreDefault";
            this.toolStripRestoreDefault.Size = new Size(134, 22);
            this.toolStripRestoreDefault.Text = "1Restore";
            this.toolStripRestoreDefault.Click += new EventHandler(this.toolStripRestoreDefault_Click);
            this.pnlWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlWarning.BackColor = SystemColors.Control;
            this.pnlWarning.Controls.Add(this.toolStripFunc);
            this.pnlWarning.Controls.Add(this.lblInfo);
            this.pnlWarning.Controls.Add(this.lblInfoWarning);
            this.pnlWarning.Controls.Add(this.lblRemoved);
            this.pnlWarning.Controls.Add(this.lblDeactivated);
            this.pnlWarning.Controls.Add(this.lblActivated);
            this.pnlWarning.Controls.Add(this.pbRemoved);
            this.pnlWarning.Controls.Add(this.pbDeactivated);
            this.pnlWarning.Controls.Add(this.pbActivated);
            this.pnlWarning.Location = new Point(0, 40);
            this.pnlWarning.Margin = new Padding(4);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new Size(1241, 88);
            this.pnlWarning.TabIndex = 1;
            this.toolStripFunc.AutoSize = false;
            this.toolStripFunc.BackColor = SystemColors.Control;
            this.toolStripFunc.BackgroundImageLayout = ImageLayout.None;
            this.toolStripFunc.Dock = DockStyle.Bottom;
            this.toolStripFunc.GripMargin = new Padding(0);
            this.toolStripFunc.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripFunc.Items.AddRange(new ToolStripItem[] { this.btnActivateAntiSpy, this.btnDeActivateAntiSpy, this.btnSelectAllSubNodes, this.btnUnSelectAllSubNodes, this.btnRestore });
            this.toolStripFunc.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripFunc.Location = new Point(0, 62);
            this.toolStripFunc.Name = "toolStripFunc";
            this.toolStripFunc.Size = new Size(1241, 26);
            this.toolStripFunc.TabIndex = 27;
            this.btnActivateAntiSpy.BackColor = SystemColors.ControlLight;
            this.btnActivateAntiSpy.ForeColor = Color.Green;
            this.btnActivateAntiSpy.Image = (Image)resources.GetObject("btnActivateAntiSpy.Image");
            this.btnActivateAntiSpy.ImageTransparentColor = Color.Magenta;
            this.btnActivateAntiSpy.Name = "btnActivateAntiSpy";
            this.btnActivateAntiSpy.Size = new Size(150, 23);
            this.btnActivateAntiSpy.Text = "1AntiSpy aktivieren";
            this.btnActivateAntiSpy.Click += new EventHandler(this.btnActivateAntiSpy_Click);
            this.btnDeActivateAntiSpy.BackColor = SystemColors.ControlLight;
            this.btnDeActivateAntiSpy.ForeColor = Color.Red;
            this.btnDeActivateAntiSpy.Image = (Image)resources.GetObject("btnDeActivateAntiSpy.Image");
            this.btnDeActivateAntiSpy.ImageTransparentColor = Color.Magenta;
            this.btnDeActivateAntiSpy.Name = "btnDeActivateAntiSpy";
            this.btnDeActivateAntiSpy.Size = new Size(166, 23);
            this.btnDeActivateAntiSpy.Text = "1AntiSpy deaktivieren";
            this.btnDeActivateAntiSpy.Click += new EventHandler(this.btnDeActivateAntiSpy_Click);
            this.btnSelectAllSubNodes.BackColor = SystemColors.ControlLight;
            this.btnSelectAllSubNodes.ForeColor = Color.Black;
            this.btnSelectAllSubNodes.Image = (Image)resources.GetObject("btnSelectAllSubNodes.Image");
            this.btnSelectAllSubNodes.ImageTransparentColor = Color.Magenta;
            this.btnSelectAllSubNodes.Name = "btnSelectAllSubNodes";
            this.btnSelectAllSubNodes.Size = new Size(263, 23);
            this.btnSelectAllSubNodes.Text = "1Alle unkritischen Einträge markieren";
            this.btnSelectAllSubNodes.Click += new EventHandler(this.btnUnSelectAllSubNodes_Click);
            this.btnUnSelectAllSubNodes.BackColor = SystemColors.ControlLight;
            this.btnUnSelectAllSubNodes.ForeColor = Color.Red;
            this.btnUnSelectAllSubNodes.Image = (Image)resources.GetObject("btnUnSelectAllSubNodes.Image");
            this.btnUnSelectAllSubNodes.ImageTransparentColor = Color.Magenta;
            this.btnUnSelectAllSubNodes.Name = "btnUnSelectAllSubNodes";
            this.btnUnSelectAllSubNodes.Size = new Size(279, 23);
            this.btnUnSelectAllSubNodes.Text = "1Alle unkritischen Einträge demarkieren";
            this.btnUnSelectAllSubNodes.Click += new EventHandler(this.btnSelectAllSubNodes_Click);
            this.btnRestore.BackColor = SystemColors.ControlLight;
            this.btnRestore.ForeColor = Color.Green;
            this.btnRestore.Image = (Image)resources.GetObject("btnRestore.Image");
            this.btnRestore.ImageTransparentColor = Color.Magenta;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(142, 23);
            this.btnRestore.Text = "1Wiederherstellen";
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.Location = new Point(836, 10);
            this.lblInfo.Margin = new Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(400, 62);
            this.lblInfo.TabIndex = 7;
            this.lblInfo.Text = "1Terminiert nervende Hintergrundprozesse";
            this.lblInfoWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfoWarning.AutoSize = true;
            this.lblInfoWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.1343288f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblInfoWarning.ForeColor = Color.Red;
            this.lblInfoWarning.Location = new Point(16, 35);
            this.lblInfoWarning.Margin = new Padding(4, 0, 4, 0);
            this.lblInfoWarning.Name = "lblInfoWarning";
            this.lblInfoWarning.Size = new Size(163, 20);
            this.lblInfoWarning.TabIndex = 6;
            this.lblInfoWarning.Text = "1AppBlocker Warning";
            this.lblInfoWarning.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRemoved.AutoSize = true;
            this.lblRemoved.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblRemoved.Location = new Point(448, 8);
            this.lblRemoved.Margin = new Padding(4, 0, 4, 0);
            this.lblRemoved.Name = "lblRemoved";
            this.lblRemoved.Size = new Size(83, 22);
            this.lblRemoved.TabIndex = 5;
            this.lblRemoved.Text = "1Entfernt";
            this.lblDeactivated.AutoSize = true;
            this.lblDeactivated.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblDeactivated.Location = new Point(243, 8);
            this.lblDeactivated.Margin = new Padding(4, 0, 4, 0);
            this.lblDeactivated.Name = "lblDeactivated";
            this.lblDeactivated.Size = new Size(105, 22);
            this.lblDeactivated.TabIndex = 4;
            this.lblDeactivated.Text = "1Deaktiviert";
            this.lblActivated.AutoSize = true;
            this.lblActivated.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblActivated.Location = new Point(57, 8);
            this.lblActivated.Margin = new Padding(4, 0, 4, 0);
            this.lblActivated.Name = "lblActivated";
            this.lblActivated.Size = new Size(84, 22);
            this.lblActivated.TabIndex = 3;
            this.lblActivated.Text = "1Aktiviert";
            this.pbRemoved.BackColor = Color.Transparent;
            this.pbRemoved.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbRemoved.Image = (Image)resources.GetObject("pbRemoved.Image");
            this.pbRemoved.Location = new Point(411, 8);
            this.pbRemoved.Margin = new Padding(4);
            this.pbRemoved.Name = "pbRemoved";
            this.pbRemoved.Size = new Size(22, 22);
            this.pbRemoved.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbRemoved.TabIndex = 2;
            this.pbRemoved.TabStop = false;
            this.pbDeactivated.BackColor = Color.Transparent;
            this.pbDeactivated.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbDeactivated.Image = (Image)resources.GetObject("pbDeactivated.Image");
            this.pbDeactivated.Location = new Point(205, 8);
            this.pbDeactivated.Margin = new Padding(4);
            this.pbDeactivated.Name = "pbDeactivated";
            this.pbDeactivated.Size = new Size(22, 22);
            this.pbDeactivated.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbDeactivated.TabIndex = 1;
            this.pbDeactivated.TabStop = false;
            this.pbActivated.BackColor = Color.Transparent;
            this.pbActivated.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbActivated.Image = (Image)resources.GetObject("pbActivated.Image");
            this.pbActivated.Location = new Point(20, 8);
            this.pbActivated.Margin = new Padding(4);
            this.pbActivated.Name = "pbActivated";
            this.pbActivated.Size = new Size(22, 22);
            this.pbActivated.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbActivated.TabIndex = 0;
            this.pbActivated.TabStop = false;
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new Point(0, 132);
            this.progressBar.Margin = new Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(1245, 12);
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 2;
            this.pnlMain.BackColor = SystemColors.Control;
            this.pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.btnSearch);
            this.pnlMain.Controls.Add(this.cmbSearch);
            this.pnlMain.Controls.Add(this.splitterMain);
            this.pnlMain.Controls.Add(this.pnlEXEInfo);
            this.pnlMain.Controls.Add(this.tvJobs);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 144);
            this.pnlMain.Margin = new Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1245, 425);
            this.pnlMain.TabIndex = 3;
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.AutoSize = true;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Image = (Image)resources.GetObject("btnSearch.Image");
            this.btnSearch.ImeMode = ImeMode.NoControl;
            this.btnSearch.Location = new Point(510, 2);
            this.btnSearch.Margin = new Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(49, 40);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.cmbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new Point(0, 10);
            this.cmbSearch.Margin = new Padding(4);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new Size(508, 26);
            this.cmbSearch.TabIndex = 11;
            this.cmbSearch.KeyPress += new KeyPressEventHandler(this.cmbSearch_KeyPress);
            this.cmbSearch.KeyDown += new KeyEventHandler(this.cmbSearch_KeyDown);
            this.cmbSearch.TextUpdate += new EventHandler(this.cmbSearch_TextUpdate);
            this.splitterMain.BackColor = SystemColors.ControlDark;
            this.splitterMain.Dock = DockStyle.Right;
            this.splitterMain.Location = new Point(562, 0);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new Size(6, 425);
            this.splitterMain.TabIndex = 10;
            this.splitterMain.TabStop = false;
            this.splitterMain.SplitterMoved += new SplitterEventHandler(this.splitterMain_SplitterMoved);
            this.pnlEXEInfo.BackColor = Color.FloralWhite;
            this.pnlEXEInfo.Controls.Add(this.reEXEInfo);
            this.pnlEXEInfo.Dock = DockStyle.Right;
            this.pnlEXEInfo.Location = new Point(568, 0);
            this.pnlEXEInfo.Margin = new Padding(4);
            this.pnlEXEInfo.Name = "pnlEXEInfo";
            this.pnlEXEInfo.Size = new Size(677, 425);
            this.pnlEXEInfo.TabIndex = 9;
            this.reEXEInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reEXEInfo.BackColor = Color.FloralWhite;
            this.reEXEInfo.BorderStyle = BorderStyle.None;
            this.reEXEInfo.EnableAutoDragDrop = true;
            this.reEXEInfo.Location = new Point(16, 16);
            this.reEXEInfo.Margin = new Padding(4);
            this.reEXEInfo.Name = "reEXEInfo";
            this.reEXEInfo.ReadOnly = true;
            this.reEXEInfo.Size = new Size(642, 392);
            this.reEXEInfo.TabIndex = 9;
            this.reEXEInfo.Text = "";
            this.reEXEInfo.VScroll += new EventHandler(this.reEXEInfo_VScroll);
            this.reEXEInfo.LinkClicked += new LinkClickedEventHandler(this.reEXEInfo_LinkClicked);
            this.tvJobs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvJobs.BorderStyle = BorderStyle.None;
            this.tvJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tvJobs.ImageIndex = 0;
            this.tvJobs.ImageList = this.ilAppBlocker;
            this.tvJobs.Indent = 33;
            this.tvJobs.ItemHeight = 40;
            this.tvJobs.Location = new Point(0, 50);
            this.tvJobs.Margin = new Padding(4);
            this.tvJobs.Name = "tvJobs";
            this.tvJobs.SelectedImageIndex = 0;
            this.tvJobs.ShowNodeToolTips = true;
            this.tvJobs.Size = new Size(560, 373);
            this.tvJobs.StateImageList = this.ilAppBlocker;
            this.tvJobs.TabIndex = 5;
            this.tvJobs.AfterSelect += new TreeViewEventHandler(this.tvJobs_AfterSelect);
            this.tvJobs.KeyUp += new KeyEventHandler(this.tvJobs_KeyUp);
            this.tvJobs.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvJobs_NodeMouseClick);
            this.tvJobs.KeyDown += new KeyEventHandler(this.tvJobs_KeyDown);
            this.ilAppBlocker.ImageStream = (ImageListStreamer)resources.GetObject("ilAppBlocker.ImageStream");
            this.ilAppBlocker.TransparentColor = Color.Magenta;
            this.ilAppBlocker.Images.SetKeyName(0, "ExeLock0.bmp");
            this.ilAppBlocker.Images.SetKeyName(1, "ExeLock1.bmp");
            this.ilAppBlocker.Images.SetKeyName(2, "ExeLock2.bmp");
            this.ilAppBlocker.Images.SetKeyName(3, "ExeLock3.bmp");
            this.ilAppBlocker.Images.SetKeyName(4, "ExeLock4.bmp");
            this.ilAppBlocker.Images.SetKeyName(5, "ExeLock5.bmp");
            this.ilAppBlocker.Images.SetKeyName(6, "ExeLock6.bmp");
            this.ilAppBlocker.Images.SetKeyName(7, "ExeLock7.bmp");
            this.ilAppBlocker.Images.SetKeyName(8, "ExeLock8.bmp");
            this.ilAppBlocker.Images.SetKeyName(9, "ExeLock9.bmp");
            this.ilAppBlocker.Images.SetKeyName(10, "ExeLock10.bmp");
            this.ilAppBlocker.Images.SetKeyName(11, "ExeLock11.bmp");
            this.ilAppBlocker.Images.SetKeyName(12, "ExeLock12.bmp");
            this.ilAppBlocker.Images.SetKeyName(13, "Suchen_Lupe.png");
            this.ilAppBlocker.Images.SetKeyName(14, "ExeLock13.bmp");
            this.ilAppBlocker.Images.SetKeyName(15, "ExeLock14.bmp");
            this.ilAppBlocker.Images.SetKeyName(16, "ExeLock15.bmp");
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.ShowReadOnly = true;
            this.tmrClose.Interval = 500;
            this.tmrClose.Tick += new EventHandler(this.tmrClose_Tick);
            this.tmrInfoUpdate.Interval = 5000;
            this.tmrInfoUpdate.Tick += new EventHandler(this.tmrInfoUpdate_Tick);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1245, 569);
            base.ControlBox = false;
            base.Controls.Add(this.pnlMain);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.pnlButton);
            this.Cursor = Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.Name = "TfrmAPPBlocker";
            this.Deactivate += new EventHandler(this.TfrmAPPBlocker_Deactivate);
            base.Shown += new EventHandler(this.TfrmAPPBlocker_Shown);
            base.Activated += new EventHandler(this.TfrmAPPBlocker_Activated);
            base.FormClosed += new FormClosedEventHandler(this.TfrmAPPBlocker_FormClosed);
            this.pnlButton.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.toolStripFunc.ResumeLayout(false);
            this.toolStripFunc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeactivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbActivated)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlEXEInfo.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns true only when the panel's enabled state actually changed. Callers use this to
        /// re-enable only what they disabled themselves. An enable request is always reapplied,
        /// even if nothing changed, so the progress bar and colors are reset.
        /// </summary>
        public bool DoSetEnabled(bool bEnabled)
        {
            // Example: with the panel enabled, DoSetEnabled(false) disables it and returns true. A
            // nested DoSetEnabled(false) then finds it already disabled and returns false, so only
            // the outer caller's DoSetEnabled(true) re-enables it.
            if (this.pnlMain.Enabled != bEnabled)
            {
                if (bEnabled)
                {
                    this.progressBar.Style = ProgressBarStyle.Continuous;
                    this.progressBar.Value = 0;
                    this.toolStripFunc.Enabled = true;
                    this.pnlMain.Enabled = true;
                    this.tvJobs.BackColor = this.m_curColor;
                }
                else
                {
                    // Marquee style shows activity without a known amount. The tree is grayed out
                    // with the Control color, and the saved m_curColor restores it on enable.
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                    // toolStripFunc is switched separately because it sits in pnlWarning, outside
                    // pnlMain.
                    this.toolStripFunc.Enabled = false;
                    this.pnlMain.Enabled = false;
                    this.tvJobs.BackColor = SystemColors.Control;
                }
                return true;
            }
            // A disable request that finds the panel already disabled falls through to return
            // false without touching the bar or the colors.
            if (bEnabled)
            {
                this.progressBar.Style = ProgressBarStyle.Continuous;
                this.progressBar.Value = 0;
                this.toolStripFunc.Enabled = true;
                this.pnlMain.Enabled = true;
                this.tvJobs.BackColor = this.m_curColor;
            }
            return false;
        }

        /// <summary>
        /// Runs once. The start-up timer is stopped first, so later ticks do nothing.
        /// </summary>
        public unsafe bool OnStartUpTimer()
        {
            this.tmrStartUp.Stop();
            // The owner's gauge-text window handle is swapped for this form only when the config
            // allows it. The old handle is kept in m_hWndOldAltGauge and put back in OnClosedApp.
            if (((this.m_pLSUserConfig != null) && (this.m_pLSUserConfig->bCanAltGaugeTxt != 0)) && (this.m_pLSOwner != null))
            {
                // Unlike DoShowNormal, this swap runs whatever the window state is.
                this.m_hWndOldAltGauge = this.m_pLSOwner->hWndAltGaugeTxt;
                this.m_pLSOwner->hWndAltGaugeTxt = (HWND__*) base.Handle.ToPointer();
                this.m_pLSOwner->hWndProgram = this.m_pLSOwner->hWndAltGaugeTxt;
            }
            // The owner's parent handle is saved in m_hWndParent and replaced with this form.
            // OnClosedApp writes it back.
            if (this.m_pLSOwner != null)
            {
                this.m_hWndParent = this.m_pLSOwner->hWndParent;
                this.m_pLSOwner->hWndParent = (HWND__*) base.Handle.ToPointer();
            }
            // The tree is disabled while the bar is set up and enabled again just before the
            // rebuild.
            this.tvJobs.Enabled = false;
            // Minimum and Maximum are fixed before Value is written, because a Value outside that
            // range throws. 90 stays on the bar while DoLSUpdate rebuilds the tree, and then it
            // drops to 0.
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Step = 10;
            this.progressBar.Value = 30;
            this.progressBar.Value = 90;
            this.tvJobs.Enabled = true;
            // Rebuilds the tree through the blocker and resets the search slots, so any search
            // typed before start-up finished starts over.
            this.DoLSUpdate();
            this.progressBar.Value = 0;
            Module1.CheckForUpdate(this.m_pAPPBlocker, false);
            // Starts the periodic detail refresh only after the first update has finished.
            this.tmrInfoUpdate.Start();
            return true;
        }

        /// <summary>
        /// Called from OnMsgApp when message 0x7f3 arrives. It shows and attaches the window, then,
        /// in the normal state, repeats OnStartUpTimer's handle swap and saves whatever handles the
        /// owner holds at that moment.
        /// </summary>
        public unsafe bool DoShowNormal()
        {
            Module1.ShowWindow((HWND__*) base.Handle.ToPointer(), 1);
            // AttachWindow gets true here; the Activated handler calls it with false on each
            // activation.
            Module1.AttachWindow(this.m_pLSOwner, (HWND__*) base.Handle.ToPointer(), true);
            // The owner handles are taken over only when the window is in the normal state, not
            // while it is minimized or maximized.
            if (base.WindowState == FormWindowState.Normal)
            {
                if (((this.m_pLSUserConfig != null) && (this.m_pLSUserConfig->bCanAltGaugeTxt != 0)) && (this.m_pLSOwner != null))
                {
                    this.m_hWndOldAltGauge = this.m_pLSOwner->hWndAltGaugeTxt;
                    this.m_pLSOwner->hWndAltGaugeTxt = (HWND__*) base.Handle.ToPointer();
                    this.m_pLSOwner->hWndProgram = this.m_pLSOwner->hWndAltGaugeTxt;
                }
                if (this.m_pLSOwner != null)
                {
                    this.m_hWndParent = this.m_pLSOwner->hWndParent;
                    this.m_pLSOwner->hWndParent = (HWND__*) base.Handle.ToPointer();
                }
            }
            return true;
        }

        /// <summary>
        /// This attribute lets the catch below also receive corrupted-state exceptions. Any failure
        /// during layout is reported as false instead of propagating.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool LSInitializeComponent()
        {
            bool flag = true;
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        public bool DoDesktopTest()
        {
            return true;
        }
        //recursive searching function
        public unsafe TreeNode SetFindRecursive(TreeNode treeNode, sbyte* pText, bool* pbExist)
        {
            // A null node, a null pattern or an empty pattern ends the walk here, without visiting
            // any children.
            if ((treeNode != null) && (pText != null) && (*(pText)) != 0)
            {
                bool bMatch = false;
                // The node text is copied to unmanaged ANSI memory for Module1.ContainsText and
                // freed right after the compare, whether or not it matched.
                sbyte* pNodeText = (sbyte*)Marshal.StringToHGlobalAnsi(treeNode.Text).ToPointer();
                // A node with empty text is never compared and so cannot match.
                if (pNodeText != null && ((*pNodeText) != 0))
                {
                    // The node matches when ContainsText returns true for its text and the
                    // pattern. The same pattern pointer is handed down unchanged through the whole
                    // walk.
                    if (Module1.ContainsText(pNodeText, pText, 0, false, false))
                    {
                        bMatch = true;
                    }
                }
                Marshal.FreeHGlobal(new IntPtr(pNodeText));
                if (bMatch)
                {
                    if (pbExist != null)
                    {
                        pbExist[0] = true;
                    }
                    int iCurFound = this.m_iCurFoundNode;
                    // Once 100 hits are stored, further matches still set *pbExist but are not
                    // recorded.
                    if (iCurFound < 100)
                    {
                        bool bAlreadyFound = false;
                        TreeNode[] foundNodes = this.m_pFoundNodes;
                        // Duplicate guard. A node already stored is not added a second time.
                        for (int i = 0; (i < foundNodes.Length) && !bAlreadyFound; i++)
                        {
                            // Reference comparison: a node counts as a duplicate only if the same
                            // TreeNode object is already stored, not one with equal text.
                            if (foundNodes[i] == treeNode)
                            {
                                bAlreadyFound = true;
                            }
                        }
                        if (!bAlreadyFound)
                        {
                            // Pre-increment from -1 puts the first hit in slot 0. For example,
                            // three hits go to slots 0, 1 and 2, and the index ends at 2.
                            iCurFound++;
                            // The field is written at once, so the recursive calls below continue
                            // counting from this index.
                            this.m_iCurFoundNode = iCurFound;
                            foundNodes[iCurFound] = treeNode;
                        }
                    }
                }
                // Children are walked after the node itself, so hits are stored in pre-order. For
                // example, if root A and its children B and C all match, the slots fill as A, B, C
                // and m_iCurFoundNode ends at 2.
                foreach (TreeNode childNode in treeNode.Nodes)
                {
                    TreeNode foundNode = this.SetFindRecursive(childNode, pText, pbExist);
                    if ((foundNode != null) && (this.m_iCurFoundNode < 100))
                    {
                        bool bChildFound = false;
                        TreeNode[] childFoundNodes = this.m_pFoundNodes;
                        for (int j = 0; (j < childFoundNodes.Length) && !bChildFound; j++)
                        {
                            if (childFoundNodes[j] == foundNode)
                            {
                                bChildFound = true;
                            }
                        }
                        if (!bChildFound)
                        {
                            int iNext = this.m_iCurFoundNode + 1;
                            this.m_iCurFoundNode = iNext;
                            this.m_pFoundNodes[iNext] = foundNode;
                        }
                    }
                }
            }
            // Results leave through m_pFoundNodes, m_iCurFoundNode and *pbExist; the return value
            // is null.
            return null;
        }
        //call searching function
        public unsafe TreeNode CallFindRecursive(TreeView treeView, sbyte* pText, bool* pbExist)
        {
            // Resets the search state, so results from an earlier query cannot mix with this one.
            this.m_iCurFoundNode = -1;
            TreeNode[] pFoundNodes = this.m_pFoundNodes;
            Array.Clear(pFoundNodes, 0, pFoundNodes.Length);
            // Top-level nodes are walked in tree order, so with roots R1 and R2, every hit under
            // R1 is stored before any hit under R2.
            foreach (TreeNode rootNode in treeView.Nodes)
            {
                TreeNode node = this.SetFindRecursive(rootNode, pText, pbExist);
                if ((node != null) && (this.m_iCurFoundNode < 100))
                {
                    bool bAlreadyFound = false;
                    pFoundNodes = this.m_pFoundNodes;
                    for (int i = 0; (i < pFoundNodes.Length) && !bAlreadyFound; i++)
                    {
                        if (pFoundNodes[i] == node)
                        {
                            bAlreadyFound = true;
                        }
                    }
                    if (!bAlreadyFound)
                    {
                        int iNext = this.m_iCurFoundNode + 1;
                        this.m_iCurFoundNode = iNext;
                        this.m_pFoundNodes[iNext] = node;
                    }
                }
            }
            // Rewinds to slot 0 when anything was found, so the first press after a search selects
            // the first hit. If nothing matched, it stays at -1.
            if (this.m_iCurFoundNode != -1)
            {
                this.m_iCurFoundNode = 0;
            }
            return null;
        }

        /// <summary>
        /// Returns OpenLink's result; the Sleep(100) pause follows whether the link opened or not.
        /// </summary>
        public unsafe bool OnFacebook()
        {
            bool flag = Module1.OpenLink(this.m_pLSOwner, Module1.XLS_TXT_FACEBOOKLINK(this.m_pLSOwner), false);
            Module1.Sleep(100);
            return flag;
        }

        public unsafe bool OnTwitter()
        {
            bool flag = Module1.OpenLink(this.m_pLSOwner, Module1.XLS_TXT_TWITTERLINK(this.m_pLSOwner), false);
            Module1.Sleep(100);
            return flag;
        }

        public unsafe bool OnHomepage()
        {
            bool flag = true;
            // Only bit 0 of uHelpFlg opens the link. m_pLSUserConfig must not be null here,
            // because it is read without a check.
            if ((this.m_pLSUserConfig->uHelpFlg & 1) != 0)
            {
                flag = Module1.OpenLink(this.m_pLSOwner, null, true);
            }
            return flag;
        }

        public unsafe bool OnReg()
        {
            byte bShowRunAsAdmin;
            byte bShowReg;
            // The result of Module1.bqs is what OnReg returns; the visibility changes below do not
            // alter it.
            bool bResult = Module1.bqs(this.m_pLSOwner, 0, true);
            // Run-as-admin is offered only when the owner is not an admin and
            // Module1.CanRunAsAdmin agrees.
            if ((this.m_pAPPBlocker->bIsOwnerAdmin == 0) && Module1.CanRunAsAdmin(this.m_pLSOwner))
            {
                bShowRunAsAdmin = 1;
            }
            else
            {
                bShowRunAsAdmin = 0;
            }
            this.tbbtnRunAsAdmin.Visible = bShowRunAsAdmin != 0;
            // The registration button is hidden once XLS_IsRegOK reports success.
            bShowReg = Module1.XLS_IsRegOK(this.m_pLSOwner, this.m_pProductID, true) ? (byte)0 : (byte)1;
            this.btnReg.Visible = bShowReg != 0;
            TLSOwner* pLSOwner = this.m_pLSOwner;
            if (pLSOwner != null)
            {
                // The update check is shown only for an unregistered owner running as admin.
                // Without an owner it is hidden.
                this.tbbtnChkUpdate.Visible = (pLSOwner->bIsReg == 0) && (this.m_pAPPBlocker->bIsOwnerAdmin != 0);
            }
            else
            {
                this.tbbtnChkUpdate.Visible = false;
            }
            // These three items are shown on every call, whatever the registration state.
            this.tbbtnAbout.Visible = true;
            this.tbbtnHelp.Visible = true;
            this.tbbtnUpdate.Visible = true;
            return bResult;
        }

        public unsafe bool OnAbout()
        {
            return Module1.ShowAboutDialog(this.m_pLSOwner, null, Module1.XLS_TXT_BZN_EXECUTIONLOCK(this.m_pLSOwner), false);
        }

        public unsafe bool OnHelp()
        {
            return Module1.OpenLink(this.m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(this.m_pLSOwner, null), true);
        }

        /// <summary>
        /// The tree is handed to KeepAPPTreeState before DoLSUpdate rebuilds it; OnClosedApp makes
        /// the same call before shutting down.
        /// </summary>
        public unsafe bool OnUpdate()
        {
            Module1.KeepAPPTreeState(this.m_pAPPBlocker, this.tvJobs);
            return this.DoLSUpdate();
        }

        /// <summary>
        /// Closing is deferred. tmrClose calls Close after 500 ms, and the refresh timer is stopped
        /// now so it does not tick during shutdown.
        /// </summary>
        public bool OnCloseApp()
        {
            this.tmrClose.Start();
            this.tmrInfoUpdate.Stop();
            return true;
        }

        /// <summary>
        /// Shutdown order matters here. The wait flags are set before the notify thread is closed,
        /// and the owner handles are restored only after the window rect has been saved.
        /// </summary>
        public unsafe bool OnClosedApp()
        {
            // The close button stays disabled through the whole shutdown and is enabled again at
            // the end.
            this.btnClose.Enabled = false;
            // The visibility of the stop item is read before any service call, to decide between
            // the service branch and the event branch below.
            bool bServiceStopVisible = this.toolStripServiceStop.Visible;
            // The bar gets a 0 to 100 range before any value is written. It then shows 30, 60
            // after the thread is closed, 90 in the service branch, and the maximum at the end.
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Step = 10;
            this.progressBar.Value = 30;
            Module1.KeepAPPTreeState(this.m_pAPPBlocker, this.tvJobs);
            this.m_pAPPBlocker->bWaitForTmrUpdProcThreadClosed = 1;
            if (this.m_pLSOwner != null)
            {
                this.m_pLSOwner->bWaitForClosed = 1;
            }
            // The thread ID is passed by its address inside the blocker, so DoCloseLSNotifyThread
            // works on the blocker's own field.
            Module1.DoCloseLSNotifyThread(this.m_pLSOwner, &this.m_pAPPBlocker->dwTmrUpdProcThreadID);
            this.progressBar.Value = 60;
            // Example: with the stop item visible and the service installed, the service is
            // stopped, Sleep(1000) runs, and the service is started again. Otherwise SetHandleFlag
            // is called with false on the blocker's sync event.
            if (bServiceStopVisible && Module1.IsServiceInstalled(this.m_pLSOwner))
            {
                Module1.StopService(this.m_pLSOwner);
                Module1.Sleep(1000);
                this.progressBar.Value = 90;
                Module1.StartService(this.m_pLSOwner);
            }
            else
            {
                Module1.SetHandleFlag(false, this.m_pAPPBlocker->hEventExeLockSync);
            }
            // Saved before the owner handles are put back. When the form is maximized,
            // RestoreBounds supplies the normal-state rect, so the saved rect is the restored size
            // with state Maximized. OnShowApp then maximizes the window again on the next start.
            this.APMSaveWindowRect();
            this.progressBar.Value = this.progressBar.Maximum;
            if (this.m_pLSOwner != null)
            {
                // Lowers the owner's "main window is up" flag.
                this.m_pLSOwner->bMainWindowUp = 0;
            }
            if (this.m_pLSOwner != null)
            {
                this.m_pLSOwner->hWndAltGaugeTxt = this.m_hWndOldAltGauge;
            }
            if (this.m_pLSOwner != null)
            {
                this.m_pLSOwner->hWndParent = this.m_hWndParent;
            }
            this.btnClose.Enabled = true;
            return true;
        }

        /// <summary>
        /// OnMsgApp gets the first chance at every message. The base handler runs only when it
        /// returns false.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // OnMsgApp returns true only for message 0x7f3, after DoShowNormal has run. That
            // message never reaches base.WndProc, while every other message does.
            if (!this.OnMsgApp(m))
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Receives the form's drag list from the DragDrop handler.
        /// </summary>
        public unsafe bool OnDropFiles(TLSStringList* pLSDropFiles)
        {
            // The tree is rebuilt only when the dropped files were accepted.
            bool flag = Module1.AddDroppedFiles(this.m_pAPPBlocker, pLSDropFiles);
            if (flag)
            {
                // DoLSUpdate also clears any active search, so a drop resets the search results.
                this.DoLSUpdate();
            }
            return flag;
        }

        /// <summary>
        /// OnStartUpTimer stops the timer itself, so this tick leads to one start-up pass.
        /// </summary>
        private void tmrStartUp_Tick(object sender, EventArgs e)
        {
            this.OnStartUpTimer();
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed, so OnShowApp runs once.
        /// </summary>
        private void TfrmAPPBlocker_Shown(object sender, EventArgs e)
        {
            OnShowApp();
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            this.OnFacebook();
        }

        private void btnTwitter_Click(object sender, EventArgs e)
        {
            this.OnTwitter();
        }

        private void linkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnHomepage();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            this.OnReg();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.OnAbout();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.OnHelp();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.OnUpdate();
        }

        /// <summary>
        /// Start of the normal close path: OnCloseApp arms tmrClose, its tick calls Close, and
        /// FormClosed then runs OnClosedApp.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            this.OnCloseApp();
        }

        /// <summary>
        /// Runs after the window has closed but before Program disposes the form, so the controls
        /// and owner pointers are still usable here.
        /// </summary>
        private void TfrmAPPBlocker_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.OnClosedApp();
        }

        private void linkHomepage_Click(object sender, EventArgs e)
        {
            this.OnHomepage();
        }

        /// <summary>
        /// Handles both the start and the stop menu items. Both are disabled while the service call
        /// runs, so neither can be clicked twice, and UpdateServiceItems then refreshes their state.
        /// </summary>
        private unsafe void toolStripServiceStart_Click(object sender, EventArgs e)
        {
            this.toolStripServiceStart.Enabled = false;
            this.toolStripServiceStop.Enabled = false;
            // The item clicked does not matter: the current running state decides whether this
            // call stops or starts the service.
            if (Module1.IsServiceRunning(this.m_pLSOwner))
            {
                Module1.StopService(this.m_pLSOwner);
            }
            else
            {
                Module1.StartService(this.m_pLSOwner);
            }
            // The Sleep(2000) pause comes before UpdateServiceItems reads the service state back.
            Module1.Sleep(2000);
            Module1.UpdateServiceItems(this.m_pAPPBlocker, this.toolStripServiceStart, this.toolStripServiceStop);
            this.toolStripServiceStart.Enabled = true;
            this.toolStripServiceStop.Enabled = true;
        }

        /// <summary>
        /// Shares the toggle above, so a click on either item flips the service's state.
        /// </summary>
        private void toolStripServiceStop_Click(object sender, EventArgs e)
        {
            this.toolStripServiceStart_Click(sender, e);
        }

        private unsafe void reEXEInfo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if ((e != null) && (e.LinkText != null))
            {
                // The link text is copied to unmanaged memory for OpenLink and freed after the call.
                sbyte* pLink = (sbyte*)Marshal.StringToHGlobalAnsi(e.LinkText).ToPointer();
                if (pLink != null)
                {
                    Module1.OpenLink(this.m_pLSOwner, pLink, false);
                    Module1.Sleep(100);
                }
                Marshal.FreeHGlobal(new IntPtr(pLink));
            }
        }

        /// <summary>
        /// Marks keyboard-driven selection for tvJobs_AfterSelect. Enter is consumed, and Escape
        /// closes the form.
        /// </summary>
        private void tvJobs_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_bKeyDown = true;
            if (e != null)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes at once through Close, without the tmrClose delay of the close
                    // button; FormClosed still runs OnClosedApp.
                    base.Close();
                    e.Handled = true;
                }
            }
        }

        private void tvJobs_KeyUp(object sender, KeyEventArgs e)
        {
            // Lowers the flag, so later mouse-driven selections leave the details to
            // tvJobs_NodeMouseClick.
            this.m_bKeyDown = false;
        }

        private unsafe void tvJobs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection starts with all of these hidden, so a cleared selection or an
            // invalid tag leaves them hidden.
            this.toolStripButtonInfo.Enabled = false;
            // Visible follows Enabled, so the info button is shown exactly when it is enabled.
            this.toolStripButtonInfo.Visible = this.toolStripButtonInfo.Enabled;
            this.toolStripRestoreDefault.Visible = false;
            this.btnRestore.Visible = false;
            this.btnSelectAllSubNodes.Visible = false;
            this.btnUnSelectAllSubNodes.Visible = false;
            // Only keyboard navigation updates the details here. Mouse clicks are handled in
            // tvJobs_NodeMouseClick, so a click does not run SelectAPPItem and ShowAPPItemInfo twice.
            if (this.m_bKeyDown)
            {
                // bIsNew is false when the same node is selected again.
                bool bIsNew = this.tvJobs.SelectedNode != this.m_pLastNode;
                this.m_pLastNode = this.tvJobs.SelectedNode;
                // The node is passed after m_pLastNode is updated, so the next comparison uses
                // this selection.
                Module1.SelectAPPItem(this.m_pAPPBlocker, this.tvJobs, this.m_pLastNode, bIsNew);
                Module1.ShowAPPItemInfo(this.m_pAPPBlocker, this.tvJobs, this.m_pLastNode, this.reEXEInfo, false);
            }
            if (this.tvJobs.SelectedNode != null)
            {
                // The info button is shown only for a valid item that carries a TExeLock.
                TAPPItem tag = (TAPPItem)this.tvJobs.SelectedNode.Tag;
                if (((tag != null) && tag.bValid) && (tag.pExeLock != null))
                {
                    this.toolStripButtonInfo.Enabled = true;
                }
                this.toolStripButtonInfo.Visible = this.toolStripButtonInfo.Enabled;
                if ((tag != null) && tag.bValid)
                {
                    // The switch works on dwType minus 1. Types 5 and 6 show the restore buttons
                    // only. Types 7 to 9 also show the mark and unmark buttons. Every other type
                    // hides all four.
                    switch ((tag.dwType - 1))
                    {
                        // For example, dwType 6 gives case 5 and shows only the two restore
                        // controls. dwType 0 wraps, as an unsigned value, to 4294967295 and falls
                        // to default.
                        case 0:
                            {
                                this.toolStripRestoreDefault.Visible = false;
                                this.btnRestore.Visible = false;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 1:
                            {
                                this.toolStripRestoreDefault.Visible = false;
                                this.btnRestore.Visible = false;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 2:
                            {
                                this.toolStripRestoreDefault.Visible = false;
                                this.btnRestore.Visible = false;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 3:
                            {
                                this.toolStripRestoreDefault.Visible = false;
                                this.btnRestore.Visible = false;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 4:
                            {
                                this.toolStripRestoreDefault.Visible = true;
                                this.btnRestore.Visible = true;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 5:
                            {
                                this.toolStripRestoreDefault.Visible = true;
                                this.btnRestore.Visible = true;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                        case 6:
                            {
                                this.toolStripRestoreDefault.Visible = true;
                                this.btnRestore.Visible = true;
                                this.btnSelectAllSubNodes.Visible = true;
                                this.btnUnSelectAllSubNodes.Visible = true;
                                break;
                            }
                        case 7:
                            {
                                this.toolStripRestoreDefault.Visible = true;
                                this.btnRestore.Visible = true;
                                this.btnSelectAllSubNodes.Visible = true;
                                this.btnUnSelectAllSubNodes.Visible = true;
                                break;
                            }
                        case 8:
                            {
                                this.toolStripRestoreDefault.Visible = true;
                                this.btnRestore.Visible = true;
                                this.btnSelectAllSubNodes.Visible = true;
                                this.btnUnSelectAllSubNodes.Visible = true;
                                break;
                            }
                        default:
                            {
                                this.toolStripRestoreDefault.Visible = false;
                                this.btnRestore.Visible = false;
                                this.btnSelectAllSubNodes.Visible = false;
                                this.btnUnSelectAllSubNodes.Visible = false;
                                break;
                            }
                    }
                }
            }
        }

        private unsafe void tvJobs_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicking the node whose details are already shown passes false for bIsNew. The
            // details are drawn with false as the last argument, while the timed refresh passes
            // true.
            bool bIsNew = e.Node != this.m_pLastNode;
            this.m_pLastNode = e.Node;
            Module1.SelectAPPItem(this.m_pAPPBlocker, this.tvJobs, e.Node, bIsNew);
            Module1.ShowAPPItemInfo(this.m_pAPPBlocker, this.tvJobs, e.Node, this.reEXEInfo, false);
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            // Stopped first, so Close is called once and not again on the next 500 ms tick.
            this.tmrClose.Stop();
            base.Close();
        }

        private unsafe void btnChkUpdate_Click(object sender, EventArgs e)
        {
            Module1.CheckForUpdate(this.m_pAPPBlocker, true);
        }

        private unsafe void tbbtnSupport_Click(object sender, EventArgs e)
        {
            Module1.OpenLink(this.m_pLSOwner, Module1.XLS_MAIL_Support(this.m_pLSOwner, null), false);
        }

        private void splitterMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The tree's width follows the splitter's position, less 2 pixels.
            this.tvJobs.Width = this.splitterMain.Location.X - 2;
        }

        private unsafe void btnSearch_Click(object sender, EventArgs e)
        {
            // The typed text is kept in the drop-down history only if no existing entry starts
            // with it.
            if (this.cmbSearch.FindString(this.cmbSearch.Text) == -1)
            {
                // For example, with "Edge" already in the list, typing "ed" adds nothing, because
                // FindString matches the start of an item and ignores case.
                this.cmbSearch.Items.Add(this.cmbSearch.Text);
            }
            // tvJobs.Enabled also reads false while its parent pnlMain is disabled by
            // DoSetEnabled, so no search runs during a busy operation.
            if (this.tvJobs.Enabled)
            {
                TreeNode node = null;
                // A new search runs only when no result list is active. Otherwise the press just
                // steps to the next stored hit.
                if (this.m_iCurFoundNode == -1)
                {
                    sbyte* pSearchText = (sbyte*)Marshal.StringToHGlobalAnsi(this.cmbSearch.Text).ToPointer();
                    // An empty box gives an ANSI string whose first byte is 0. No tree walk then
                    // happens, and only the fallback below can produce hits.
                    if ((pSearchText != null) && (*(pSearchText)) != 0)
                    {
                        // pbExist is null, so only m_iCurFoundNode tells whether anything matched.
                        node = this.CallFindRecursive(this.tvJobs, pSearchText, null);
                    }
                    Marshal.FreeHGlobal((IntPtr)pSearchText);
                    // Fallback when the text search finds nothing. Nodes.Find looks up nodes by
                    // their Name key across all levels, not by their text.
                    if ((node == null) && (this.m_iCurFoundNode == -1))
                    {
                        TreeNode[] nodeArray = this.tvJobs.Nodes.Find(this.cmbSearch.Text, true);
                        if (nodeArray.Length > 0)
                        {
                            for (int i = 0; i < nodeArray.Length; i++)
                            {
                                // Reads -1 on the first pass, since this branch runs only when no
                                // hits were stored.
                                int iCurFound = this.m_iCurFoundNode;
                                // The same 100-hit cap and duplicate guard as the recursive
                                // search, so the two result sets are collected the same way.
                                if (iCurFound < 100)
                                {
                                    bool bAlreadyFound = false;
                                    TreeNode[] pFoundNodes = this.m_pFoundNodes;
                                    for (int j = 0; (j < pFoundNodes.Length) && !bAlreadyFound; j++)
                                    {
                                        if (pFoundNodes[j] == nodeArray[i])
                                        {
                                            bAlreadyFound = true;
                                        }
                                    }
                                    if (!bAlreadyFound)
                                    {
                                        iCurFound++;
                                        this.m_iCurFoundNode = iCurFound;
                                        pFoundNodes[iCurFound] = nodeArray[i];
                                    }
                                }
                            }
                            // Rewinds to slot 0 as the recursive search does, so the first press
                            // selects the first fallback hit.
                            if (this.m_iCurFoundNode != -1)
                            {
                                this.m_iCurFoundNode = 0;
                            }
                        }
                    }
                }
                int iCurNode = this.m_iCurFoundNode;
                // An index of -1 here means both searches came up empty.
                if (iCurNode != -1)
                {
                    TreeNode[] foundNodes = this.m_pFoundNodes;
                    // The node for this press is read before the index moves on.
                    node = foundNodes[iCurNode];
                    // Advances to the next slot, wrapping to 0 at the end of the array. If the
                    // slot reached is empty, the else branch below also sends the index back to 0.
                    // With three hits the presses select hits 0, 1 and 2, then wrap back to hit 0.
                    if ((iCurNode + 1) < foundNodes.Length)
                    {
                        this.m_iCurFoundNode = iCurNode + 1;
                    }
                    else
                    {
                        this.m_iCurFoundNode = 0;
                    }
                    // Raised while the found node is selected. It is lowered only when a node was
                    // actually selected.
                    this.m_bOnFindNode = true;
                    if (node != null)
                    {
                        // EnsureVisible expands the parents and scrolls the node into view before
                        // it is selected.
                        node.EnsureVisible();
                        this.tvJobs.Focus();
                        this.tvJobs.SelectedNode = node;
                        this.m_bOnFindNode = false;
                    }
                    else
                    {
                        this.m_iCurFoundNode = 0;
                    }
                }

                // A red background tells the user that nothing matched. cmbSearch_TextUpdate
                // restores the window color on the next edit.
                if (this.m_iCurFoundNode == -1)
                {
                    this.cmbSearch.BackColor = Color.Red;
                }
            }
        }

        private void cmbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search. SuppressKeyPress keeps the Enter from also being passed on to
            // the combo box as a character.
            if ((e != null) && (e.KeyCode == Keys.Enter))
            {
                // A null EventArgs is passed; btnSearch_Click does not read it.
                this.btnSearch_Click(sender, null);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void cmbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows the carriage return that Enter still produces in KeyPress.
            if ((e != null) && (e.KeyChar == '\r'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any edit invalidates the previous results. The index goes back to -1 and the slots are
        /// cleared, so the next search press starts over.
        /// </summary>
        private unsafe void cmbSearch_TextUpdate(object sender, EventArgs e)
        {
            this.cmbSearch.BackColor = SystemColors.Window;
            // The ANSI copy is taken only to test for an empty string and is freed right after.
            sbyte* pText = (sbyte*)Marshal.StringToHGlobalAnsi(this.cmbSearch.Text).ToPointer();
            // The search button is enabled only while the text converts to a non-empty ANSI
            // string.
            if ((pText != null) && (*(pText)) != 0)
            {
                this.btnSearch.Enabled = true;
            }
            else
            {
                this.btnSearch.Enabled = false;
            }
            Marshal.FreeHGlobal((IntPtr)pText);
            this.m_iCurFoundNode = -1;
            Array.Clear(this.m_pFoundNodes, 0, this.m_pFoundNodes.Length);
        }

        /// <summary>
        /// The timer is stopped while it works and restarted at the end, so a slow refresh cannot
        /// overlap the next tick. The refresh is skipped while reEXEInfo has focus, so the text the
        /// user is reading is not replaced.
        /// </summary>
        private unsafe void tmrInfoUpdate_Tick(object sender, EventArgs e)
        {
            this.tmrInfoUpdate.Stop();
            // Nothing refreshes while the form is hidden, while the tree or its panel is disabled,
            // or while no node is selected.
            if (((((this.Visible && (this.m_pAPPBlocker != null)) && this.tvJobs.Enabled) && (this.tvJobs.SelectedNode != null)) && !this.reEXEInfo.Focused))
            {
                // m_bKeyDown is held true only for the span of this call, so any AfterSelect
                // raised during it takes the keyboard path.
                this.m_bKeyDown = true;
                TreeNode selectedNode = this.tvJobs.SelectedNode;
                this.m_pLastNode = selectedNode;
                Module1.ShowAPPItemInfo(this.m_pAPPBlocker, this.tvJobs, selectedNode, this.reEXEInfo, true);
                this.m_bKeyDown = false;
                // The service menu items are also brought up to date on each refresh, every 5000
                // ms while the conditions hold.
                Module1.UpdateServiceItems(this.m_pAPPBlocker, this.toolStripServiceStart, this.toolStripServiceStop);
            }
            this.tmrInfoUpdate.Start();
        }

        /// <summary>
        /// Scrolling focuses the details box, which pauses the periodic refresh above.
        /// </summary>
        private void reEXEInfo_VScroll(object sender, EventArgs e)
        {
            this.reEXEInfo.Focus();
        }

        private unsafe void btnNews_Click(object sender, EventArgs e)
        {
            Module1.OpenLink(this.m_pLSOwner, Module1.XLS_TXT_NEWSLETTERLINK(this.m_pLSOwner), false);
            Module1.Sleep(100);
        }

        private unsafe void toolStripButtonInfo_Click(object sender, EventArgs e)
        {
            // The button is hidden while the link opens and shown again at the end on every path,
            // including a missing tag or an empty link.
            this.toolStripButtonInfo.Enabled = false;
            this.toolStripButtonInfo.Visible = this.toolStripButtonInfo.Enabled;
            if (((this.tvJobs != null) && (this.tvJobs.Nodes != null)) && (this.tvJobs.SelectedNode != null))
            {
                TAPPItem tag = (TAPPItem)this.tvJobs.SelectedNode.Tag;
                if ((tag != null) && tag.bValid)
                {
                    TExeLock* pExeLock = tag.pExeLock;

                    if (pExeLock != null)
                    {
                        // An empty info link means there is no link to open.
                        sbyte* pInfoLink = pExeLock->szInfoLink;
                        if (*pInfoLink != 0)
                        {
                            Module1.OpenLink(this.m_pLSOwner, pInfoLink, false);
                            Module1.Sleep(100);
                        }
                    }
                }
            }
            this.toolStripButtonInfo.Enabled = true;
            this.toolStripButtonInfo.Visible = this.toolStripButtonInfo.Enabled;
        }

        private unsafe void toolStripSuperUser_Click(object sender, EventArgs e)
        {
            // The button is hidden while the toggle runs and shown again only after the tree is
            // rebuilt.
            if (this.toolStripSuperUser.Visible)
            {
                this.toolStripSuperUser.Enabled = false;
                this.toolStripSuperUser.Visible = this.toolStripSuperUser.Enabled;
                string sCaption;
                bool bSuperUser;
                // Toggles the super-user mode, updates the caption to match the new state, then
                // rebuilds the tree.
                if (Module1.IsSuperUser(this.m_pAPPBlocker))
                {
                    bSuperUser = Module1.SetSuperUser(this.m_pAPPBlocker, false);
                }
                else
                {
                    bSuperUser = Module1.SetSuperUser(this.m_pAPPBlocker, true);
                }
                // The caption follows the value SetSuperUser returns, not the value it was asked
                // to set.
                if (bSuperUser)
                {
                    sCaption = "Deactivate Super-User";
                }
                else
                {
                    sCaption = "Activate Super-User";
                }
                this.toolStripSuperUser.Text = sCaption;
                // Rebuilds the tree through OnUpdate, so the entries are listed again under the
                // new mode.
                this.btnUpdate_Click(sender, e);
                this.toolStripSuperUser.Enabled = true;
                this.toolStripSuperUser.Visible = this.toolStripSuperUser.Enabled;
            }
        }

        private void toolStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the title strip toggles between maximized and normal, like the
            // maximize button.
            this.btnMaximize_Click(this, e);
        }

        /// <summary>
        /// Records where the left button was pressed on the title strip. tvJobs_MouseMove uses this
        /// point to drag the borderless window.
        /// </summary>
        private void toolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e != null) && (e.Button == MouseButtons.Left))
            {
                this.m_LocPoint = e.Location;
                this.m_bLocPointValid = true;
            }
        }

        private void toolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_bLocPointValid && ((e != null) && (e.Button == MouseButtons.Left)))
            {
                // The window moves by the cursor's offset from the press point. For example,
                // pressed at X 100 with Left at 300, a move to X 110 sets Left to 310.
                base.Left = e.Location.X + (base.Left - this.m_LocPoint.X);
                // Top follows the same rule as Left: pressed at Y 10 with Top at 200, a move to Y
                // 4 sets Top to 194.
                base.Top = e.Location.Y + (base.Top - this.m_LocPoint.Y);
            }
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            this.btnMaximize_Click(this, e);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close button takes the deferred path through OnCloseApp.
            this.toolStripButtonClose_Click(sender, e);
        }

        /// <summary>
        /// When the confirmation returns true, the item is restored by its TExeLock ID. When it
        /// returns false, or the item has no TExeLock, the item is restored by its dwType instead.
        /// </summary>
        private unsafe void toolStripRestoreDefault_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                TAPPItem tag;
                TExeLock* pExeLock;
                if ((this.tvJobs != null) && (this.tvJobs.SelectedNode != null))
                {
                    tag = (TAPPItem)this.tvJobs.SelectedNode.Tag;
                    if (tag != null)
                    {
                        // The confirmation is asked only for an entry with a TExeLock. A category
                        // node, whose pExeLock is null, skips it and is restored by dwType at
                        // once.
                        if (tag.bValid && ((pExeLock = tag.pExeLock) != null) && Module1.ShowErrorDialog(this.m_pLSOwner, null, Module1.XLS_TXT_BZN_EXECUTIONLOCK(this.m_pLSOwner), Module1.XLS_BTN_RESTORE(this.m_pLSOwner), null, null, null, null, null, null, null))
                        {
                            // The panel is disabled only around RestoreBackup and enabled again
                            // before the tree is rebuilt.
                            this.DoSetEnabled(false);
                            Module1.RestoreBackup(this.m_pLSOwner, (uint)pExeLock->dwID, 0);
                            this.DoSetEnabled(true);
                            this.OnUpdate();
                        }
                        else if (tag.bValid)
                        {
                            this.DoSetEnabled(false);
                            Module1.RestoreBackup(this.m_pLSOwner, tag.dwType, 0);
                            this.DoSetEnabled(true);
                            this.OnUpdate();
                        }
                    }
                }
            }
        }

        private unsafe void btnSelectAllSubNodes_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the form is enabled and visible and a node is selected.
            if (this.Enabled && this.Visible)
            {
                if (this.tvJobs.SelectedNode != null)
                {
                    this.progressBar.Maximum = 100;
                    this.progressBar.Minimum = 0;
                    this.progressBar.Step = 10;
                    // The bar shows 30 while the panel is being disabled; it gets a new range once
                    // the child count is known.
                    this.progressBar.Value = 30;
                    // The returned flag makes sure the controls are re-enabled only if this call
                    // was the one that disabled them.
                    bool flag = this.DoSetEnabled(false);
                    TAPPItem tag = (TAPPItem)this.tvJobs.SelectedNode.Tag;
                    // The unsigned subtraction admits only types 1 to 9. Type 0 wraps to
                    // 4294967295 and fails the test, and type 10 gives 9 and fails too.
                    if (((tag != null) && tag.bValid) && (((tag.dwType - 1) <= 8)))
                    {
                        TreeNodeCollection nodes = this.tvJobs.SelectedNode.Nodes;
                        if (((nodes != null) && (nodes.Count > 0)))
                        {
                            // The maximum is set to the child count plus 1, so the value, which
                            // goes up to count minus 1, always stays in range. With 4 children the
                            // maximum is 5 and the values are 0 to 3.
                            this.progressBar.Maximum = nodes.Count + 1;
                            // index is unsigned and counts up from 0; the body runs once per
                            // child, since the count is at least 1 here.
                            uint index = 0;
                            if (0 < (uint)(nodes.Count))
                            {
                                do
                                {
                                    this.progressBar.Value = (int)index;
                                    // Sleep(25) runs once per child, before its tag is read, and
                                    // the bar advances by one each time.
                                    Module1.Sleep(25);
                                    // Children without a valid tag, or whose TExeLock is absent or
                                    // not uncritical, are passed over but still advance the bar.
                                    TAPPItem item = (TAPPItem)nodes[(int)index].Tag;
                                    if (item != null && item.bValid)
                                    {
                                        TExeLock* pExeLock = item.pExeLock;
                                        // Only uncritical children are changed.
                                        if ((pExeLock != null) && (pExeLock->iUncritical == 1))
                                        {
                                            TreeNode node = nodes[(int)index];
                                            this.m_pLastNode = node;
                                            // A null sender means the call came through
                                            // btnUnSelectAllSubNodes_Click, which sets image 10. A
                                            // real sender sets image 9.
                                            if (sender != null)
                                            {
                                                node.ImageIndex = 9;
                                            }
                                            else
                                            {
                                                node.ImageIndex = 10;
                                            }
                                            // bIsNew is false for each child, and m_pLastNode ends
                                            // on the last uncritical child that was changed.
                                            Module1.SelectAPPItem(this.m_pAPPBlocker, this.tvJobs, this.m_pLastNode, false);
                                        }
                                    }
                                    index += 1;
                                }
                                while (index < (uint)(nodes.Count));
                            }
                        }
                    }
                    if (flag)
                    {
                        this.DoSetEnabled(true);
                    }
                    // Restores the 0 to 100 range that later writes such as Value = 30 or 90 rely
                    // on. With 2 children the maximum was 3, where those values would throw.
                    this.progressBar.Maximum = 100;
                    this.progressBar.Minimum = 0;
                    this.progressBar.Step = 10;
                    this.progressBar.Value = 0;
                }
            }
        }

        private void btnUnSelectAllSubNodes_Click(object sender, EventArgs e)
        {
            this.btnSelectAllSubNodes_Click(null, null);
        }

        private unsafe void btnRestore_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                TAPPItem tag;
                TExeLock* pExeLock;
                if ((this.tvJobs != null) && (this.tvJobs.SelectedNode != null))
                {
                    // The controls are disabled for the whole restore and re-enabled whichever
                    // branch is taken.
                    this.DoSetEnabled(false);
                    tag = (TAPPItem)this.tvJobs.SelectedNode.Tag;
                    if (tag != null)
                    {
                        // Same choice as in toolStripRestoreDefault_Click, but here OnUpdate runs
                        // while the panel is still disabled.
                        if (tag.bValid && ((pExeLock = tag.pExeLock) != null) && Module1.ShowErrorDialog(this.m_pLSOwner, null, Module1.XLS_TXT_BZN_EXECUTIONLOCK(this.m_pLSOwner), Module1.XLS_BTN_RESTORE(this.m_pLSOwner), null, null, null, null, null, null, null))
                        {
                            Module1.RestoreBackup(this.m_pLSOwner, (uint)pExeLock->dwID, 0);
                            this.OnUpdate();
                        }
                        else if (tag.bValid)
                        {
                            Module1.RestoreBackup(this.m_pLSOwner, tag.dwType, 0);
                            this.OnUpdate();
                        }
                    }
                    // Runs on every path once a node is selected, including when the tag is null.
                    this.DoSetEnabled(true);
                }
            }
        }

        /// <summary>
        /// Both AntiSpy buttons share btnActivateAntiSpy_Click, which tells them apart by comparing
        /// the sender.
        /// </summary>
        private void btnDeActivateAntiSpy_Click(object sender, EventArgs e)
        {
            this.btnActivateAntiSpy_Click(sender, e);
        }

        /// <summary>
        /// Losing activation ends any drag, so a later mouse move without a fresh press does not
        /// move the window.
        /// </summary>
        private void TfrmAPPBlocker_Deactivate(object sender, EventArgs e)
        {
            this.m_bLocPointValid = false;
        }

        /// <summary>
        /// base.Dispose runs even if ReleaseMembers throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // Only an explicit Dispose releases the members; the finalizer path, with bDisposing
            // false, goes straight to the base class.
            if (bDisposing)
            {
                try
                {
                    this.ReleaseMembers();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        // Fields

        private ImageList ilAppBlocker;
        private Label lblActivated;
        private Label lblDeactivated;
        private Label lblInfo;
        private Label lblInfoWarning;
        private Label lblRemoved;
        private ToolStripLabel lblTitle;
        private OpenFileDialog openFileDialog;
        private PictureBox pbActivated;
        private PictureBox pbDeactivated;
        private PictureBox pbRemoved;
        private Panel pnlButton;
        private Panel pnlEXEInfo;
        private Panel pnlMain;
        private Panel pnlWarning;
        /// <summary>
        /// Shared by start-up, shutdown, the mark buttons and DoSetEnabled's marquee, each of which
        /// sets its own range and value.
        /// </summary>
        private ProgressBar progressBar;
        /// <summary>
        /// Read-only details box; its links open through reEXEInfo_LinkClicked.
        /// </summary>
        private RichTextBox reEXEInfo;
        /// <summary>
        /// Uses ilAppBlocker for both node and state images, so the image indices 9 and 10 set by
        /// the mark buttons refer to that list.
        /// </summary>
        private TreeView tvJobs;

        /// <summary>
        /// Designer components: tmrClose ticks after 500 ms, tmrInfoUpdate every 5000 ms, and
        /// tmrStartUp keeps the Timer default of 100 ms.
        /// </summary>
        private Timer tmrClose;
        public Timer tmrStartUp;
        public Timer tmrInfoUpdate;
        private Splitter splitterMain;
        /// <summary>
        /// Enabled only while the search box holds non-empty text; cmbSearch_TextUpdate switches
        /// it.
        /// </summary>
        private Button btnSearch;
        /// <summary>
        /// Holds the query and a history of typed queries, to which btnSearch_Click adds new ones.
        /// </summary>
        private ComboBox cmbSearch;
        private ToolStripMenuItem btnFacebook;
        private ToolStripMenuItem btnTwitter;
        private ToolStripMenuItem btnNews;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem tbbtnHelp;
        private ToolStripMenuItem tbbtnSupport;
        private ToolStripMenuItem tbbtnAbout;
        private ToolStripSeparator tbsepChkUpdate;
        private ToolStripMenuItem tbbtnChkUpdate;
        private ToolStripSeparator tbsepFunc1;
        private ToolStripMenuItem toolStripServiceStart;
        private ToolStripMenuItem toolStripServiceStop;
        private ToolStripDropDownButton toolStripDropDownMenu;
        /// <summary>
        /// The form's ControlBox is off, so these three buttons draw Webdings glyphs as their text.
        /// </summary>
        private ToolStripButton btnClose;
        private ToolStripButton btnMaximize;
        private ToolStripButton btnMinimize;
        private ToolStripSeparator tsSepSystem;
        private ToolStripButton tbbtnRunAsAdmin;
        private ToolStripButton tbbtnUpdate;
        private ToolStripButton btnReg;
        private ToolStripSeparator tbSepFunc2;
        private ToolStripButton toolStripButtonInfo;
        private ToolStripButton toolStripSuperUser;
        private ToolStripDropDownButton toolStripDropDownBackup;
        private ToolStripMenuItem toolStripRestoreDefault;
        private ToolStrip toolStripFunc;
        private ToolStripButton btnActivateAntiSpy;
        private ToolStripButton btnSelectAllSubNodes;
        private ToolStripButton btnUnSelectAllSubNodes;
        private ToolStripButton btnRestore;
        private ToolStripButton btnDeActivateAntiSpy;
        private ToolStrip toolStrip;
        private ToolTip toolTip;
        private ToolStripMenuItem tbbtnDSGVO;
    }
}
