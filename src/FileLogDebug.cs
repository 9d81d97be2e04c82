using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Log files of the client, one per FLTEnum kind (NetLog.txt, SysLog.txt under
/// persistentDataPath/Log), each line stamped with the time. A file is opened on its first line
/// and closed by CloseLogFiles.
/// </summary>
public static class FileLogDebug
{
	private static StreamWriter[] mWriters = new StreamWriter[(int)FLTEnum.Num];

	public static void WriteLog(FLTEnum type, string format, params object[] args)
	{
		string line = (args == null || args.Length == 0) ? format : string.Format(format, args);
		lock (mWriters)
		{
			StreamWriter writer = mWriters[(int)type];
			if (writer == null)
			{
				string dir = Application.persistentDataPath + "/Log";
				Directory.CreateDirectory(dir);
				writer = new StreamWriter(dir + "/" + type.ToString() + ".txt", true);
				writer.AutoFlush = true;
				mWriters[(int)type] = writer;
			}
			writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line);
		}
	}

	public static void CloseLogFiles()
	{
		lock (mWriters)
		{
			for (int i = 0; i < mWriters.Length; i++)
			{
				if (mWriters[i] != null)
				{
					mWriters[i].Close();
					mWriters[i] = null;
				}
			}
		}
	}
}
