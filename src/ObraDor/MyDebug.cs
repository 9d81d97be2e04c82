using UnityEngine;

namespace ObraDor
{
	/// <summary>
	/// The game's own log lines, formatted like string.Format and written through the engine's log.
	/// A line without arguments is written as it stands (any value, as its text).
	/// </summary>
	public static class MyDebug
	{
		public static void FmLog(object format, params object[] args)
		{
			Debug.Log(Format(format, args));
		}

		public static void FmLogW(object format, params object[] args)
		{
			Debug.LogWarning(Format(format, args));
		}

		public static void FmLogE(object format, params object[] args)
		{
			Debug.LogError(Format(format, args));
		}

		public static void log(string message)
		{
			Debug.Log(message);
		}

		private static string Format(object format, object[] args)
		{
			if (args == null || args.Length == 0)
			{
				return format == null ? "Null" : format.ToString();
			}
			return string.Format(format.ToString(), args);
		}
	}
}
