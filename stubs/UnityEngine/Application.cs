// Stand-in of the Unity engine: UnityEngine.Application. The folders are set by the start program
// through EngineHost; LoadLevel builds the scene (registered with EngineHost.RegisterScene) at the
// start of the next frame; Quit ends EngineHost.Run.
using System;

namespace UnityEngine
{
	public sealed class Application
	{
		internal static string s_LoadedLevelName = string.Empty;

		internal static int s_LoadedLevel = -1;

		internal static string s_DataPath = string.Empty;

		internal static string s_PersistentDataPath = string.Empty;

		internal static string s_TemporaryCachePath = string.Empty;

		internal static string s_StreamingAssetsPath = string.Empty;

		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }

		public static bool isPlaying { get { return true; } }

		public static string dataPath { get { return Application.s_DataPath; } }

		public static string persistentDataPath { get { return Application.s_PersistentDataPath; } }

		public static string temporaryCachePath { get { return Application.s_TemporaryCachePath; } }

		public static string streamingAssetsPath { get { return Application.s_StreamingAssetsPath; } }

		public static int targetFrameRate { get; set; } = -1;

		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string loadedLevelName { get { return Application.s_LoadedLevelName; } }

		public static void LoadLevel(string name)
		{
			if (name == null || !PlayerLoop.s_Scenes.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			PlayerLoop.s_PendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= PlayerLoop.s_SceneNames.Count)
			{
				Debug.LogError("Level '' (" + index + ") couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			PlayerLoop.s_PendingLevel = PlayerLoop.s_SceneNames[index];
		}

		public static void Quit()
		{
			PlayerLoop.s_QuitRequested = true;
		}

		/// <summary>
		/// The address the last OpenURL handed to the system's browser (none is started here).
		/// </summary>
		public static string openedURL { get; private set; }

		public static void OpenURL(string url)
		{
			Application.openedURL = url;
			Debug.Log("Application.OpenURL: " + url);
		}
	}
}
