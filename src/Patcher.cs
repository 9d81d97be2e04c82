using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Data patches of the client. The packaged data lives under streamingAssetsPath; an applied patch
/// lives under localDataRoot, whose version.txt then holds the version the client runs. The patch
/// server (PATCH= of the config) serves version.txt with the newest version and patch.tar.gz with
/// the files that differ, laid out as under the data root.
/// </summary>
public static class Patcher
{
	public const string VERSION_FILE = "version.txt";
	public const string PATCH_FILE = "patch.tar.gz";

	public static string PatchServerAddr;

	public static Version LocalVer = new Version(1, 0, 0);
	public static Version RemoteVer = new Version(1, 0, 0);

	public static string localDataRoot
	{
		get { return Application.persistentDataPath + "/Data"; }
	}

	public static string localPatchFile
	{
		get { return Application.persistentDataPath + "/" + PATCH_FILE; }
	}

	public static string localPatchUncompressRoot
	{
		get { return Application.persistentDataPath + "/PatchTemp"; }
	}

	public static string LocalVersion
	{
		get { return LocalVer.ToString(); }
	}

	/// <summary>
	/// True once a patch has been applied, so that data is read from localDataRoot.
	/// </summary>
	public static bool HasBeenUpdated
	{
		get { return File.Exists(localDataRoot + "/" + VERSION_FILE); }
	}

	/// <summary>
	/// The patched version if a patch was applied, else the packaged one (1.0.0 without a file).
	/// </summary>
	public static void FetchLocalVersion()
	{
		string file = HasBeenUpdated ? localDataRoot + "/" + VERSION_FILE : Application.streamingAssetsPath + "/" + VERSION_FILE;
		Version ver = ReadVersion(File.Exists(file) ? File.ReadAllText(file) : null);
		LocalVer = ver != null ? ver : new Version(1, 0, 0);
	}

	/// <summary>
	/// Asks the patch server for its version. No server, no answer or the same version as the
	/// local one all mean there is nothing new.
	/// </summary>
	public static bool HasNewVersion()
	{
		RemoteVer = LocalVer;
		if (string.IsNullOrEmpty(PatchServerAddr))
		{
			return false;
		}
		try
		{
			using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
			{
				Version ver = ReadVersion(client.GetStringAsync(PatchServerAddr + "/" + VERSION_FILE).Result);
				if (ver != null)
				{
					RemoteVer = ver;
				}
			}
		}
		catch (Exception e)
		{
			Debug.Log(e.GetBaseException().Message);
		}
		return RemoteVer.CompareTo(LocalVer) > 0;
	}

	/// <summary>
	/// Downloads, unpacks and applies the patch on AutoPatcher's thread; each step reports
	/// through its handler.
	/// </summary>
	public static void DownloadPatch(AutoPatcher.DL_Progress_Handle progress, AutoPatcher.DL_Event_Handle downloaded,
		AutoPatcher.DL_Event_Handle unpacked, AutoPatcher.DL_Event_Handle done)
	{
		AutoPatcher patcher = new AutoPatcher();
		patcher.DL_Progress_Change = progress;
		patcher.DL_Downloaded = downloaded;
		patcher.DL_Unpacked = unpacked;
		patcher.DL_Done = done;
		patcher.StartNewTask(PatchServerAddr + "/" + PATCH_FILE);
	}

	/// <summary>
	/// Copies the unpacked files over localDataRoot, then records the remote version there.
	/// </summary>
	public static bool Apply()
	{
		try
		{
			CopyFolder(localPatchUncompressRoot, localDataRoot);
			File.WriteAllText(localDataRoot + "/" + VERSION_FILE, RemoteVer.ToString());
			Directory.Delete(localPatchUncompressRoot, true);
			LocalVer = RemoteVer;
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError(e.Message);
			return false;
		}
	}

	static void CopyFolder(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from))
		{
			File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
		}
		foreach (string dir in Directory.GetDirectories(from))
		{
			CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
		}
	}

	static Version ReadVersion(string text)
	{
		Version ver;
		return text != null && Version.TryParse(text.Trim(), out ver) ? ver : null;
	}
}
