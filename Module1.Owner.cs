using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;

/// <summary>
/// The owner's functions: texts, references, links, dialogs, licence, service and backup.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// The program's settings key: window rect, super-user mode, the programs it knows and the
	/// backup of every value it changed.
	/// </summary>
	internal const string SettingsKey = @"HKEY_CURRENT_USER\Software\ExecutionLock";
	internal const string BackupSubKey = @"Software\ExecutionLock\Backup";

	/// <summary>
	/// The running notify threads by their ID, for DoCloseLSNotifyThread.
	/// </summary>
	internal static readonly Dictionary<uint, Thread> NotifyThreads = new Dictionary<uint, Thread>();

	private unsafe static Dictionary<string, IntPtr> OwnerTexts(TLSOwner* p0)
	{
		return (Dictionary<string, IntPtr>)GCHandle.FromIntPtr(p0->hTexts).Target;
	}

	/// <summary>
	/// The owner's ANSI text for the key; a key that the text file lacks stands for itself.
	/// </summary>
	internal unsafe static sbyte* OwnerText(TLSOwner* p0, string sKey)
	{
		Dictionary<string, IntPtr> texts = OwnerTexts(p0);
		IntPtr pText;
		if (!texts.TryGetValue(sKey, out pText))
		{
			pText = Marshal.StringToHGlobalAnsi(sKey);
			texts[sKey] = pText;
		}
		return (sbyte*)pText;
	}

	/// <summary>
	/// The text file's entry for the key, or null when it has none.
	/// </summary>
	internal unsafe static string GetOwnerText(TLSOwner* p0, string sKey)
	{
		IntPtr pText;
		return OwnerTexts(p0).TryGetValue(sKey, out pText) ? Marshal.PtrToStringAnsi(pText) : null;
	}

	/// <summary>
	/// Takes a reference on the owner.
	/// </summary>
	internal unsafe static int AddOwnerRef(TLSOwner* p0)
	{
		return Interlocked.Increment(ref p0->iRefCount);
	}

	/// <summary>
	/// Gives a reference back; the last one frees the owner with its texts.
	/// </summary>
	internal unsafe static int ReleaseOwnerRef(TLSOwner* p0)
	{
		int iRefCount = Interlocked.Decrement(ref p0->iRefCount);
		if (iRefCount == 0)
		{
			GCHandle hTexts = GCHandle.FromIntPtr(p0->hTexts);
			foreach (IntPtr pText in ((Dictionary<string, IntPtr>)hTexts.Target).Values)
			{
				Marshal.FreeHGlobal(pText);
			}
			hTexts.Free();
			Marshal.FreeHGlobal((IntPtr)p0);
		}
		return iRefCount;
	}

	/// <summary>
	/// Opens the link with the shell; a missing link opens the home page when bHomepage is set.
	/// </summary>
	internal unsafe static bool OpenLink(TLSOwner* p0, sbyte* pLink, bool bHomepage)
	{
		if (((pLink == null) || (*pLink == 0)) && bHomepage)
		{
			pLink = OwnerText(p0, "HTTP_HOMEPAGE");
		}
		if ((pLink == null) || (*pLink == 0))
		{
			return false;
		}
		string sLink = AnsiText(pLink);
		try
		{
			Process.Start(new ProcessStartInfo(sLink) { UseShellExecute = true });
			return true;
		}
		catch (Win32Exception)
		{
		}
		// Mono finds no shell handler for a link; the desktop's opener takes it.
		try
		{
			Process.Start(new ProcessStartInfo("xdg-open", "\"" + sLink + "\"") { UseShellExecute = false });
			return true;
		}
		catch (Win32Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// The About box: program name and version.
	/// </summary>
	internal unsafe static bool ShowAboutDialog(TLSOwner* p0, HWND__* p1, sbyte* pProgramName, bool p3)
	{
		string sAbout = AnsiText(pProgramName) + " " + typeof(Module1).Assembly.GetName().Version;
		sbyte* pAbout = (sbyte*)Marshal.StringToHGlobalAnsi(sAbout);
		bool flag = ShowInfoDialog(p0, p1, pProgramName, pAbout, null);
		Marshal.FreeHGlobal((IntPtr)pAbout);
		return flag;
	}

	/// <summary>
	/// Offers the order page to an unregistered owner and returns the registration state.
	/// </summary>
	internal unsafe static bool bqs(TLSOwner* p0, int p1, bool p2)
	{
		if (!XLS_IsRegOK(p0, null, p2) && ShowErrorDialog(p0, null, XLS_TXT_BZN_EXECUTIONLOCK(p0), XLS_BTN_LIZENZ_NOW(p0), null, null, null, null, null, null, null))
		{
			OpenLink(p0, OwnerText(p0, "HTTP_ORDER"), false);
		}
		return XLS_IsRegOK(p0, null, p2);
	}

	internal static bool IsAdministrator()
	{
		return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
	}

	/// <summary>
	/// Whether a restart with higher rights can be offered.
	/// </summary>
	internal unsafe static bool CanRunAsAdmin(TLSOwner* p0)
	{
		return !IsAdministrator();
	}

	/// <summary>
	/// Whether the background service is installed.
	/// </summary>
	internal unsafe static bool IsServiceInstalled(TLSOwner* p0)
	{
		return LSServiceManager.IsInstalled();
	}

	/// <summary>
	/// Whether the background service is running.
	/// </summary>
	internal unsafe static bool IsServiceRunning(TLSOwner* p0)
	{
		return LSServiceManager.IsRunning();
	}

	internal unsafe static bool StopService(TLSOwner* p0)
	{
		return LSServiceManager.Stop();
	}

	internal unsafe static bool StartService(TLSOwner* p0)
	{
		return LSServiceManager.Start();
	}

	/// <summary>
	/// Writes a setting after recording its old value under the entry's ID and type. Only the
	/// first record of an entry is kept, so a restore brings back the value from before any change.
	/// </summary>
	internal static void WriteBackedUpValue(int iID, uint dwType, string sKey, string sName, object value)
	{
		using (RegistryKey backup = Registry.CurrentUser.CreateSubKey(BackupSubKey + "\\" + iID))
		{
			if (backup.GetValue("Type") == null)
			{
				object oldValue = Registry.GetValue(sKey, sName, null);
				backup.SetValue("Key", sKey);
				backup.SetValue("Name", sName);
				if (oldValue != null)
				{
					backup.SetValue("Value", oldValue);
				}
				backup.SetValue("Type", (int)dwType);
			}
		}
		Registry.SetValue(sKey, sName, value);
	}

	/// <summary>
	/// Restores from the backup every record of entry ID n, or of every entry of type n when n is
	/// 9 or less, and drops those records.
	/// </summary>
	internal unsafe static bool RestoreBackup(TLSOwner* p0, uint n, uint p2)
	{
		bool bRestored = false;
		using (RegistryKey backups = Registry.CurrentUser.CreateSubKey(BackupSubKey))
		{
			foreach (string sID in backups.GetSubKeyNames())
			{
				using (RegistryKey backup = backups.OpenSubKey(sID))
				{
					if ((n > 9) ? (sID != n.ToString()) : (Convert.ToUInt32(backup.GetValue("Type")) != n))
					{
						continue;
					}
					string sKey = (string)backup.GetValue("Key");
					string sName = (string)backup.GetValue("Name");
					object oldValue = backup.GetValue("Value");
					if (oldValue != null)
					{
						Registry.SetValue(sKey, sName, oldValue);
					}
					else
					{
						using (RegistryKey key = OpenRegistryKey(sKey))
						{
							if (key != null)
							{
								key.DeleteValue(sName, false);
							}
						}
					}
				}
				backups.DeleteSubKeyTree(sID);
				bRestored = true;
			}
		}
		return bRestored;
	}

	/// <summary>
	/// Opens a key named with its hive, writable, or returns null when it does not exist.
	/// </summary>
	internal static RegistryKey OpenRegistryKey(string sKey)
	{
		int iPos = sKey.IndexOf('\\');
		RegistryKey hive = sKey.StartsWith("HKEY_LOCAL_MACHINE") ? Registry.LocalMachine : Registry.CurrentUser;
		return hive.OpenSubKey(sKey.Substring(iPos + 1), true);
	}

	/// <summary>
	/// True when the pattern occurs in the text, ignoring case.
	/// </summary>
	internal unsafe static bool ContainsText(sbyte* pText, sbyte* pPattern, int p2, bool p3, bool p4)
	{
		return AnsiText(pText).IndexOf(AnsiText(pPattern), StringComparison.OrdinalIgnoreCase) >= 0;
	}

	internal unsafe static List<IntPtr> StringListItems(TLSStringList* p0)
	{
		return (List<IntPtr>)GCHandle.FromIntPtr(p0->hItems).Target;
	}

	internal unsafe static void ClearStringList(TLSStringList* p0)
	{
		List<IntPtr> items = StringListItems(p0);
		foreach (IntPtr pItem in items)
		{
			Marshal.FreeHGlobal(pItem);
		}
		items.Clear();
	}

	internal unsafe static void FreeStringList(TLSStringList* p0)
	{
		ClearStringList(p0);
		GCHandle.FromIntPtr(p0->hItems).Free();
		Marshal.FreeHGlobal((IntPtr)p0);
	}
}
