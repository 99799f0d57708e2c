using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

/// <summary>
/// The blocker's functions: entries, tree, details, locking, AntiSpy, super-user, dropped files
/// and the update check.
/// </summary>
internal partial class Module1
{
	internal const string ProgramsKey = SettingsKey + @"\Programs";
	internal const string ProgramsSubKey = @"Software\ExecutionLock\Programs";

	/// <summary>
	/// The managed half of a TAPPBlocker: its entries and the tree's kept view.
	/// </summary>
	private sealed class APPBlockerData
	{
		public readonly List<IntPtr> Settings = new List<IntPtr>();
		public readonly Dictionary<string, IntPtr> KnownPrograms = new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase);
		public readonly Dictionary<string, IntPtr> Programs = new Dictionary<string, IntPtr>();
		/// <summary>
		/// The locked programs by path. It is replaced whole, so the update thread reads it
		/// without a lock.
		/// </summary>
		public volatile Dictionary<string, IntPtr> LockedPrograms = new Dictionary<string, IntPtr>();
		public readonly HashSet<uint> ExpandedTypes = new HashSet<uint> { 1, 7 };
		public int iSelectedID;
		public bool bSuperUser;
	}

	private unsafe static APPBlockerData BlockerData(TAPPBlocker* p0)
	{
		return (APPBlockerData)GCHandle.FromIntPtr(p0->hEntries).Target;
	}

	internal unsafe static string AnsiText(sbyte* pText)
	{
		return Marshal.PtrToStringAnsi((IntPtr)pText);
	}

	private unsafe static void SetExeLockText(sbyte* pText, int iSize, string sText)
	{
		byte[] bytes = Encoding.Default.GetBytes(sText);
		int iLength = Math.Min(bytes.Length, iSize - 1);
		Marshal.Copy(bytes, 0, (IntPtr)pText, iLength);
		pText[iLength] = 0;
	}

	private unsafe static TExeLock* NewExeLock(int iID, uint dwType, string sName)
	{
		TExeLock* pExeLock = (TExeLock*)Marshal.AllocHGlobal(sizeof(TExeLock));
		*pExeLock = default(TExeLock);
		pExeLock->dwID = iID;
		pExeLock->dwType = dwType;
		pExeLock->iState = 1;
		pExeLock->iMark = 9;
		SetExeLockText(pExeLock->szName, 260, sName);
		return pExeLock;
	}

	/// <summary>
	/// Creates the blocker: reads the database, the programs it knows and the super-user mode,
	/// and starts the update thread that ends locked programs.
	/// </summary>
	internal unsafe static TAPPBlocker* CreateAPPBlocker(TLSOwner* p0)
	{
		TAPPBlocker* pAPPBlocker = (TAPPBlocker*)Marshal.AllocHGlobal(sizeof(TAPPBlocker));
		*pAPPBlocker = default(TAPPBlocker);
		pAPPBlocker->pLSOwner = p0;
		AddOwnerRef(p0);
		pAPPBlocker->bIsOwnerAdmin = IsAdministrator() ? (byte)1 : (byte)0;
		APPBlockerData data = new APPBlockerData();
		data.bSuperUser = Convert.ToInt32(Registry.GetValue(SettingsKey, "SuperUser", 0) ?? 0) != 0;
		pAPPBlocker->hEntries = GCHandle.ToIntPtr(GCHandle.Alloc(data));
		pAPPBlocker->hEventExeLockSync = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(new AutoResetEvent(false)));
		ReadDatabase(p0, data);
		LoadPrograms(pAPPBlocker);
		IntPtr hAPPBlocker = (IntPtr)pAPPBlocker;
		Thread thread = new Thread(() => UpdateProcThread(hAPPBlocker));
		thread.IsBackground = true;
		pAPPBlocker->dwTmrUpdProcThreadID = (uint)thread.ManagedThreadId;
		lock (NotifyThreads)
		{
			NotifyThreads[pAPPBlocker->dwTmrUpdProcThreadID] = thread;
		}
		thread.Start();
		return pAPPBlocker;
	}

	/// <summary>
	/// Stops the update thread if it still runs, and frees the blocker with its entries.
	/// </summary>
	internal unsafe static void FreeAPPBlocker(TAPPBlocker* p0)
	{
		p0->bWaitForTmrUpdProcThreadClosed = 1;
		SetHandleFlag(true, p0->hEventExeLockSync);
		DoCloseLSNotifyThread(p0->pLSOwner, &p0->dwTmrUpdProcThreadID);
		APPBlockerData data = BlockerData(p0);
		List<IntPtr> entries = new List<IntPtr>(data.Settings);
		entries.AddRange(data.KnownPrograms.Values);
		entries.AddRange(data.Programs.Values);
		foreach (IntPtr pExeLock in entries)
		{
			Marshal.FreeHGlobal(pExeLock);
		}
		GCHandle hEvent = GCHandle.FromIntPtr((IntPtr)p0->hEventExeLockSync);
		((EventWaitHandle)hEvent.Target).Close();
		hEvent.Free();
		GCHandle.FromIntPtr(p0->hEntries).Free();
		ReleaseOwnerRef(p0->pLSOwner);
		Marshal.FreeHGlobal((IntPtr)p0);
	}

	private static int ReadXmlNumber(XmlElement node, string sName)
	{
		int iValue;
		int.TryParse(node.GetAttribute(sName), out iValue);
		return iValue;
	}

	/// <summary>
	/// Reads the shipped database: privacy settings become entries, known programs describe the
	/// program entries of the same file name.
	/// </summary>
	private unsafe static void ReadDatabase(TLSOwner* p0, APPBlockerData data)
	{
		using (TAPPXML xml = new TAPPXML())
		{
			xml.m_pLSOwner = p0;
			AddOwnerRef(p0);
			xml.m_XmlNodeTag = "Entry";
			xml.m_XmlNodeTextAtt = "Text";
			xml.m_XmlNodeTagAtt = "Tag";
			xml.m_XmlNodeIndexAtt = "ID";
			XmlDocument document = new XmlDocument();
			document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExecutionLock.xml"));
			foreach (XmlElement node in document.GetElementsByTagName(xml.m_XmlNodeTag))
			{
				string sName = node.GetAttribute(xml.m_XmlNodeTextAtt);
				TExeLock* pExeLock = NewExeLock(int.Parse(node.GetAttribute(xml.m_XmlNodeIndexAtt)), uint.Parse(node.GetAttribute(xml.m_XmlNodeTagAtt)), sName);
				pExeLock->iRiskLevel = ReadXmlNumber(node, "Risk");
				pExeLock->iUncritical = ReadXmlNumber(node, "Uncritical");
				pExeLock->bSuperUser = (byte)ReadXmlNumber(node, "SuperUser");
				SetExeLockText(pExeLock->szDescription, 1024, node.InnerText.Trim());
				SetExeLockText(pExeLock->szInfoLink, 260, node.GetAttribute("Link"));
				if (pExeLock->dwType == 1)
				{
					data.KnownPrograms[sName] = (IntPtr)pExeLock;
				}
				else
				{
					SetExeLockText(pExeLock->szPath, 1024, node.GetAttribute("Key"));
					SetExeLockText(pExeLock->szValueName, 260, node.GetAttribute("Value"));
					SetExeLockText(pExeLock->szProtectedValue, 256, node.GetAttribute("Protected"));
					SetExeLockText(pExeLock->szDefaultValue, 256, node.GetAttribute("Default"));
					data.Settings.Add((IntPtr)pExeLock);
				}
			}
		}
	}

	/// <summary>
	/// A program's entry ID, derived from its path so that it stays the same between runs, and
	/// always above the database's IDs and the types.
	/// </summary>
	private static int ProgramID(string sPath)
	{
		int iHash = 0;
		foreach (char c in sPath)
		{
			iHash = unchecked((iHash * 31) + c);
		}
		return (iHash & 0x3FFFFFFF) | 0x40000000;
	}

	private unsafe static TExeLock* ProgramEntry(APPBlockerData data, string sPath)
	{
		IntPtr pEntry;
		if (!data.Programs.TryGetValue(sPath, out pEntry))
		{
			TExeLock* pExeLock = NewExeLock(ProgramID(sPath), 1, Path.GetFileName(sPath));
			IntPtr pKnown;
			if (data.KnownPrograms.TryGetValue(Path.GetFileName(sPath), out pKnown))
			{
				*pExeLock = *(TExeLock*)pKnown;
				pExeLock->dwID = ProgramID(sPath);
			}
			SetExeLockText(pExeLock->szPath, 1024, sPath);
			pEntry = (IntPtr)pExeLock;
			data.Programs[sPath] = pEntry;
		}
		return (TExeLock*)pEntry;
	}

	/// <summary>
	/// Reads the programs kept in the settings key with their states, renews the locked set that
	/// the update thread ends, and returns the kept paths.
	/// </summary>
	private unsafe static HashSet<string> LoadPrograms(TAPPBlocker* p0)
	{
		APPBlockerData data = BlockerData(p0);
		HashSet<string> kept = new HashSet<string>();
		Dictionary<string, IntPtr> locked = new Dictionary<string, IntPtr>();
		foreach (IntPtr pEntry in data.Programs.Values)
		{
			((TExeLock*)pEntry)->iState = 1;
		}
		using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramsSubKey))
		{
			foreach (string sPath in key.GetValueNames())
			{
				TExeLock* pExeLock = ProgramEntry(data, sPath);
				pExeLock->iState = Convert.ToInt32(key.GetValue(sPath));
				if (pExeLock->iState == 2)
				{
					locked[sPath] = (IntPtr)pExeLock;
				}
				if (!File.Exists(sPath))
				{
					pExeLock->iState = 3;
				}
				kept.Add(sPath);
			}
		}
		data.LockedPrograms = locked;
		return kept;
	}

	private static string ProcessPath(Process process)
	{
		try
		{
			// Kernel threads give a name, not a path.
			string sPath = process.MainModule.FileName;
			return Path.IsPathRooted(sPath) ? sPath : null;
		}
		catch (Exception)
		{
			// Kernel threads, processes that ended and those of other users have no readable path.
			return null;
		}
	}

	/// <summary>
	/// The executable paths of the running processes, with how many run of each.
	/// </summary>
	private static Dictionary<string, int> RunningPrograms()
	{
		Dictionary<string, int> running = new Dictionary<string, int>();
		foreach (Process process in Process.GetProcesses())
		{
			string sPath = ProcessPath(process);
			if (sPath != null)
			{
				int iCount;
				running.TryGetValue(sPath, out iCount);
				running[sPath] = iCount + 1;
			}
			process.Dispose();
		}
		return running;
	}

	/// <summary>
	/// A setting is deactivated while its live value is the protected one.
	/// </summary>
	private unsafe static void ReadSettingState(TExeLock* pExeLock)
	{
		object value = Registry.GetValue(AnsiText(pExeLock->szPath), AnsiText(pExeLock->szValueName), null);
		pExeLock->iState = ((value != null) && (value.ToString() == AnsiText(pExeLock->szProtectedValue))) ? 2 : 1;
	}

	/// <summary>
	/// Rebuilds the tree: one root per type with its entries, showing again the kept marks,
	/// expanded roots and selected entry.
	/// </summary>
	internal unsafe static bool UpdateAPPTree(TAPPBlocker* p0, TreeView tree)
	{
		APPBlockerData data = BlockerData(p0);
		Dictionary<string, int> running = RunningPrograms();
		HashSet<string> kept = LoadPrograms(p0);
		foreach (string sPath in running.Keys)
		{
			ProgramEntry(data, sPath);
		}
		List<IntPtr> programs = new List<IntPtr>();
		foreach (KeyValuePair<string, IntPtr> program in data.Programs)
		{
			if (kept.Contains(program.Key) || running.ContainsKey(program.Key))
			{
				programs.Add(program.Value);
			}
		}
		programs.Sort((a, b) => string.Compare(AnsiText(((TExeLock*)a)->szName), AnsiText(((TExeLock*)b)->szName), StringComparison.OrdinalIgnoreCase));
		List<IntPtr> settings = new List<IntPtr>();
		foreach (IntPtr pEntry in data.Settings)
		{
			ReadSettingState((TExeLock*)pEntry);
			if (data.bSuperUser || (((TExeLock*)pEntry)->bSuperUser == 0))
			{
				settings.Add(pEntry);
			}
		}
		tree.BeginUpdate();
		tree.Nodes.Clear();
		AddAPPTreeRoot(tree, data, 1, XLS_BTN_BZN_PROCESSES(p0->pLSOwner), programs);
		AddAPPTreeRoot(tree, data, 7, OwnerText(p0->pLSOwner, "BZN_ANTISPY"), settings);
		tree.EndUpdate();
		return true;
	}

	private unsafe static void AddAPPTreeRoot(TreeView tree, APPBlockerData data, uint dwType, sbyte* pName, List<IntPtr> entries)
	{
		TreeNode root = new TreeNode(AnsiText(pName), 0, 0);
		// Mono's TreeView looks a state image up by a null key, and fails, unless the key is empty.
		root.StateImageKey = string.Empty;
		root.Tag = new TAPPItem { bValid = true, dwType = dwType };
		tree.Nodes.Add(root);
		foreach (IntPtr pEntry in entries)
		{
			TExeLock* pExeLock = (TExeLock*)pEntry;
			// Programs show their state; settings show their mark, and the state beside it.
			int iImage = (dwType >= 7) ? pExeLock->iMark : pExeLock->iState;
			TreeNode node = new TreeNode(AnsiText(pExeLock->szName), iImage, iImage);
			node.Name = AnsiText(pExeLock->szPath);
			node.ToolTipText = node.Name;
			node.StateImageKey = string.Empty;
			if (dwType >= 7)
			{
				node.StateImageIndex = pExeLock->iState;
			}
			node.Tag = new TAPPItem { bValid = true, pExeLock = pExeLock, dwType = dwType };
			root.Nodes.Add(node);
			if (pExeLock->dwID == data.iSelectedID)
			{
				tree.SelectedNode = node;
			}
		}
		if (data.ExpandedTypes.Contains(dwType))
		{
			root.Expand();
		}
		if (data.iSelectedID == (int)dwType)
		{
			tree.SelectedNode = root;
		}
	}

	/// <summary>
	/// Keeps the marks, the expanded roots and the selected entry for the next rebuild.
	/// </summary>
	internal unsafe static bool KeepAPPTreeState(TAPPBlocker* p0, TreeView tree)
	{
		APPBlockerData data = BlockerData(p0);
		data.ExpandedTypes.Clear();
		foreach (TreeNode root in tree.Nodes)
		{
			if (root.IsExpanded)
			{
				data.ExpandedTypes.Add(((TAPPItem)root.Tag).dwType);
			}
			foreach (TreeNode node in root.Nodes)
			{
				SelectAPPItem(p0, tree, node, false);
			}
		}
		data.iSelectedID = 0;
		SelectAPPItem(p0, tree, tree.SelectedNode, false);
		return true;
	}

	/// <summary>
	/// Takes the node's mark from its image into its entry, and makes it the current entry.
	/// </summary>
	internal unsafe static bool SelectAPPItem(TAPPBlocker* p0, TreeView tree, TreeNode node, bool bIsNew)
	{
		TAPPItem item = (node != null) ? (node.Tag as TAPPItem) : null;
		if ((item == null) || !item.bValid)
		{
			return false;
		}
		if ((item.pExeLock != null) && (item.dwType >= 7))
		{
			item.pExeLock->iMark = node.ImageIndex;
			node.SelectedImageIndex = node.ImageIndex;
		}
		BlockerData(p0).iSelectedID = (item.pExeLock != null) ? item.pExeLock->dwID : (int)item.dwType;
		return true;
	}

	private unsafe static string StateText(TLSOwner* p0, int iState)
	{
		return AnsiText((iState == 1) ? XLS_TXT_AKTIVIERT(p0) : ((iState == 2) ? XLS_TXT_DEAKTIVIERT(p0) : XLS_TXT_ENTFERNT(p0)));
	}

	/// <summary>
	/// Writes the details of the node's entry, or of its category, into the text box; a refresh
	/// rewrites the text only when it changed.
	/// </summary>
	internal unsafe static bool ShowAPPItemInfo(TAPPBlocker* p0, TreeView tree, TreeNode node, RichTextBox richText, bool bRefresh)
	{
		TAPPItem item = (node != null) ? (node.Tag as TAPPItem) : null;
		if ((item == null) || !item.bValid)
		{
			return false;
		}
		TLSOwner* pLSOwner = p0->pLSOwner;
		TExeLock* pExeLock = item.pExeLock;
		StringBuilder text = new StringBuilder();
		if (pExeLock == null)
		{
			int iActivated = 0;
			int iDeactivated = 0;
			foreach (TreeNode child in node.Nodes)
			{
				int iState = ((TAPPItem)child.Tag).pExeLock->iState;
				iActivated += (iState == 1) ? 1 : 0;
				iDeactivated += (iState == 2) ? 1 : 0;
			}
			text.AppendLine(node.Text);
			text.AppendLine(AnsiText((item.dwType == 1) ? XLS_INFO_APPBLOCKER(pLSOwner) : XLS_TXT_INFO_APP_ANTISPY(pLSOwner)));
			text.AppendLine();
			text.AppendLine("Entries: " + node.Nodes.Count);
			text.AppendLine(StateText(pLSOwner, 1) + ": " + iActivated);
			text.AppendLine(StateText(pLSOwner, 2) + ": " + iDeactivated);
		}
		else
		{
			string sPath = AnsiText(pExeLock->szPath);
			if (pExeLock->dwType != 1)
			{
				ReadSettingState(pExeLock);
				sPath += "\\" + AnsiText(pExeLock->szValueName);
			}
			int iRiskLevel = pExeLock->iRiskLevel;
			sbyte* pRiskText = (iRiskLevel == 1) ? XLS_TXT_APPBLOCK_RISKLVL_1(pLSOwner) : ((iRiskLevel == 2) ? XLS_TXT_APPBLOCK_RISKLVL_2(pLSOwner) : ((iRiskLevel == 3) ? XLS_TXT_APPBLOCK_RISKLVL_3(pLSOwner) : XLS_TXT_UNKNOWN(pLSOwner)));
			text.AppendLine(AnsiText(pExeLock->szName));
			text.AppendLine(sPath);
			text.AppendLine("State: " + StateText(pLSOwner, pExeLock->iState));
			text.AppendLine("Risk: " + AnsiText(pRiskText));
			if (pExeLock->dwType == 1)
			{
				int iInstances;
				RunningPrograms().TryGetValue(sPath, out iInstances);
				text.AppendLine("Running instances: " + iInstances + ", ended by the lock: " + pExeLock->iKillCount);
			}
			text.AppendLine();
			text.AppendLine(AnsiText(pExeLock->szDescription));
			text.AppendLine(AnsiText(pExeLock->szInfoLink));
		}
		string sText = text.ToString();
		if (!bRefresh || (richText.Text != sText))
		{
			richText.Text = sText;
		}
		return true;
	}

	/// <summary>
	/// Activates the entry (the program may run, the setting gets its default value) or
	/// deactivates it (the program is locked, the setting gets its protected value), after
	/// recording a backup.
	/// </summary>
	internal unsafe static bool ChangeExeLockState(TAPPBlocker* p0, TExeLock* pExeLock, bool bActivate)
	{
		if (pExeLock->dwType == 1)
		{
			WriteBackedUpValue(pExeLock->dwID, 1, ProgramsKey, AnsiText(pExeLock->szPath), bActivate ? 1 : 2);
			LoadPrograms(p0);
			SetHandleFlag(true, p0->hEventExeLockSync);
			return true;
		}
		string sValue = AnsiText(bActivate ? pExeLock->szDefaultValue : pExeLock->szProtectedValue);
		int iValue;
		WriteBackedUpValue(pExeLock->dwID, pExeLock->dwType, AnsiText(pExeLock->szPath), AnsiText(pExeLock->szValueName), int.TryParse(sValue, out iValue) ? (object)iValue : sValue);
		ReadSettingState(pExeLock);
		return true;
	}

	/// <summary>
	/// Shows the service item that applies: start for a stopped service, stop for a running one.
	/// </summary>
	internal unsafe static bool UpdateServiceItems(TAPPBlocker* p0, ToolStripMenuItem start, ToolStripMenuItem stop)
	{
		bool bInstalled = IsServiceInstalled(p0->pLSOwner);
		bool bRunning = bInstalled && IsServiceRunning(p0->pLSOwner);
		start.Visible = bInstalled && !bRunning;
		stop.Visible = bRunning;
		return bInstalled;
	}

	internal unsafe static bool IsSuperUser(TAPPBlocker* p0)
	{
		return BlockerData(p0).bSuperUser;
	}

	/// <summary>
	/// Sets and keeps the super-user mode, and returns it.
	/// </summary>
	internal unsafe static bool SetSuperUser(TAPPBlocker* p0, bool bSuperUser)
	{
		BlockerData(p0).bSuperUser = bSuperUser;
		Registry.SetValue(SettingsKey, "SuperUser", bSuperUser ? 1 : 0);
		return bSuperUser;
	}

	/// <summary>
	/// Adds each dropped file that exists as a locked program; false when none was added.
	/// </summary>
	internal unsafe static bool AddDroppedFiles(TAPPBlocker* p0, TLSStringList* pFiles)
	{
		bool bAdded = false;
		for (uint i = 0; i < GetStringListCount(pFiles); i++)
		{
			string sPath = AnsiText(GetStringListItem(pFiles, i));
			if (File.Exists(sPath))
			{
				sPath = Path.GetFullPath(sPath);
				WriteBackedUpValue(ProgramID(sPath), 1, ProgramsKey, sPath, 2);
				bAdded = true;
			}
		}
		if (bAdded)
		{
			LoadPrograms(p0);
			SetHandleFlag(true, p0->hEventExeLockSync);
		}
		return bAdded;
	}

	/// <summary>
	/// Reads the update address, whose first line names the newest version, and offers the
	/// download page when it is newer. Only a manual check says that there is none.
	/// </summary>
	internal unsafe static bool CheckForUpdate(TAPPBlocker* p0, bool bManual)
	{
		TLSOwner* pLSOwner = p0->pLSOwner;
		Version newest = null;
		try
		{
			WebRequest request = WebRequest.Create(AnsiText(XLS_PROGRAM_UPDATE_INFO(pLSOwner, null)));
			request.Timeout = 5000;
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				Version.TryParse(reader.ReadLine(), out newest);
			}
		}
		catch (WebException)
		{
			// An address that does not answer names no newer version.
		}
		if ((newest != null) && (newest > typeof(Module1).Assembly.GetName().Version))
		{
			if (ShowErrorDialog(pLSOwner, null, XLS_TXT_BZN_EXECUTIONLOCK(pLSOwner), XLS_ASK_UPDATE(pLSOwner), null, null, null, null, null, null, null))
			{
				OpenLink(pLSOwner, OwnerText(pLSOwner, "HTTP_DOWNLOAD"), false);
			}
			return true;
		}
		if (bManual)
		{
			ShowInfoDialog(pLSOwner, null, XLS_TXT_BZN_EXECUTIONLOCK(pLSOwner), XLS_INFO_NOUPDATEAVAIBLE(pLSOwner), null);
		}
		return false;
	}

	/// <summary>
	/// The update thread: ends every process whose program is locked and counts it, and scans
	/// again when the sync event is set or half a second has passed, until the blocker or the
	/// owner closes.
	/// </summary>
	private unsafe static void UpdateProcThread(IntPtr hAPPBlocker)
	{
		TAPPBlocker* pAPPBlocker = (TAPPBlocker*)hAPPBlocker;
		APPBlockerData data = BlockerData(pAPPBlocker);
		EventWaitHandle hEvent = (EventWaitHandle)GCHandle.FromIntPtr((IntPtr)pAPPBlocker->hEventExeLockSync).Target;
		int iSelf = Process.GetCurrentProcess().Id;
		while ((pAPPBlocker->bWaitForTmrUpdProcThreadClosed == 0) && (pAPPBlocker->pLSOwner->bWaitForClosed == 0))
		{
			Dictionary<string, IntPtr> locked = data.LockedPrograms;
			if (locked.Count > 0)
			{
				foreach (Process process in Process.GetProcesses())
				{
					string sPath = ProcessPath(process);
					IntPtr pExeLock;
					if ((process.Id != iSelf) && (sPath != null) && locked.TryGetValue(sPath, out pExeLock))
					{
						try
						{
							process.Kill();
							Interlocked.Increment(ref ((TExeLock*)pExeLock)->iKillCount);
						}
						catch (Win32Exception)
						{
						}
						catch (InvalidOperationException)
						{
						}
					}
					process.Dispose();
				}
			}
			hEvent.WaitOne(500);
		}
	}
}
