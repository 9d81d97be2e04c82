// Stand-in of the Unity engine: UnityEngine.Screen: 1280x720 at 160 dpi.
namespace UnityEngine
{
	public sealed class Screen
	{
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }

		public static float dpi { get { return 160f; } }

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
