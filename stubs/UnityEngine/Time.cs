// Stand-in of the Unity engine: UnityEngine.Time, advanced once a frame by the frame loop.
using System.Diagnostics;

namespace UnityEngine
{
	public sealed class Time
	{
		private static Stopwatch s_Clock = Stopwatch.StartNew();

		private static float s_Time;

		private static float s_DeltaTime;

		private static float s_TimeScale = 1f;

		private static int s_FrameCount;

		public static float time { get { return Time.s_Time; } }

		public static float deltaTime { get { return Time.s_DeltaTime; } }

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float maximumDeltaTime { get; set; } = 0.333333343f;

		public static int frameCount { get { return Time.s_FrameCount; } }

		public static float realtimeSinceStartup
		{
			get { return (float)Time.s_Clock.Elapsed.TotalSeconds; }
		}

		public static float timeScale
		{
			get { return Time.s_TimeScale; }
			set { Time.s_TimeScale = value < 0f ? 0f : value; }
		}

		// Called by the frame loop at the start of a frame with the real seconds since the last one.
		internal static void BeginFrame(float realDelta)
		{
			Time.s_FrameCount++;
			if (Time.s_FrameCount == 1)
			{
				realDelta = 0f;
			}
			float dt = Mathf.Min(realDelta, Time.maximumDeltaTime);
			Time.s_DeltaTime = dt * Time.s_TimeScale;
			Time.s_Time += Time.s_DeltaTime;
		}
	}
}
