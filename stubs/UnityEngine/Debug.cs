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

		public static void Log(object message, Object context)
		{
			Debug.Log(message);
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + (message ?? "Null"));
		}

		public static void LogWarning(object message, Object context)
		{
			Debug.LogWarning(message);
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

		public static void LogException(Exception exception, Object context)
		{
			Debug.LogException(exception);
		}

		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
		{
		}
	}
}
