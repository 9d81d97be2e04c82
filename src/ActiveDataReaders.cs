using System.Collections.Generic;

/// <summary>
/// Every config table reader that has been made; Reset drops them all, so each table is read from
/// its file again on its next getInstance (after a patch, or a change of language for the text
/// tables, which LocalizationManager keeps instead).
/// </summary>
public static class ActiveDataReaders
{
	private static List<IDatReader> mReaders = new List<IDatReader>();

	public static void Regist(IDatReader reader)
	{
		if (!mReaders.Contains(reader))
		{
			mReaders.Add(reader);
		}
	}

	public static void Unregist(IDatReader reader)
	{
		mReaders.Remove(reader);
	}

	public static void Reset()
	{
		foreach (IDatReader reader in mReaders)
		{
			reader.Reset();
		}
		mReaders.Clear();
	}
}
