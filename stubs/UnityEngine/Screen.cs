// Stand-in of the Unity engine: UnityEngine.Screen. The size and dpi are what the start program
// sets through EngineHost.SetScreen (1280x720 at 160 dpi until then).
namespace UnityEngine
{
	public sealed class Screen
	{
		internal static int s_Width = 1280;

		internal static int s_Height = 720;

		internal static float s_Dpi = 160f;

		public static int width { get { return Screen.s_Width; } }

		public static int height { get { return Screen.s_Height; } }

		public static float dpi { get { return Screen.s_Dpi; } }

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
