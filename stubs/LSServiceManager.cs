using System;
using System.IO;

/// <summary>
/// Stand-in for the Windows service manager, which Mono lacks. It holds the program's background
/// service as installed, and keeps whether it runs in a state file in the user's application
/// data folder. Starting and stopping change only that state; no service process runs.
/// </summary>
internal static class LSServiceManager
{
	private static string StateFile
	{
		get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExecutionLock", "service.state"); }
	}

	public static bool IsInstalled()
	{
		return true;
	}

	public static bool IsRunning()
	{
		return File.Exists(StateFile) && (File.ReadAllText(StateFile) == "running");
	}

	public static bool Start()
	{
		return SetState("running");
	}

	public static bool Stop()
	{
		return SetState("stopped");
	}

	private static bool SetState(string sState)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(StateFile));
		File.WriteAllText(StateFile, sState);
		return true;
	}
}
