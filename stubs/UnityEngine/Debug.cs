// Stand-in of the Unity engine: UnityEngine.Debug, writes the log to the console (errors and
// exceptions to standard error). Drawing calls keep nothing.
using System;

namespace UnityEngine
{
	public sealed class Debug
	{

		public static void Log(object message)
		{
			Console.Out.WriteLine(message ?? "Null");
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + (message ?? "Null"));
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + (message ?? "Null"));
		}

		public static void LogError(object message, Object context)
		{
			Debug.LogError(message);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
		}
	}
}
