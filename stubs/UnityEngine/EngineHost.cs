// Stand-in of the Unity engine: EngineHost, the host-facing side of the stand-in, what Unity's
// player does around the game's code. The start program calls it; the game's code never does.
//
//   EngineHost.SetFolders(dataPath, persistentDataPath, temporaryCachePath, streamingAssetsPath)
//       the folders that Application reports (PlayerPrefs lives in persistentDataPath).
//   EngineHost.RegisterScene(name, build)            adds a scene to the build list (its index is the
//       order of registration); build creates the scene's objects when the scene loads.
//   EngineHost.LoadLevel(name)                       as Application.LoadLevel: the scene is built at the
//       start of the next frame, after the objects not kept by DontDestroyOnLoad are destroyed.
//   EngineHost.RunFrame() / RunFrame(deltaSeconds)   runs one frame (with the real time since the last
//       frame, or with the given time step). Order: scene load, Start, FixedUpdate, Update, Invoke,
//       coroutines, LateUpdate, OnGUI, WaitForEndOfFrame coroutines, delayed Destroy.
//   EngineHost.Run(maxFrames)                        runs frames at Application.targetFrameRate (60 when
//       unset) until Application.Quit is called or maxFrames have run (-1: no limit); then saves
//       PlayerPrefs. Returns the number of frames run.
//   EngineHost.RegisterJavaClass(className, handler) answers AndroidJavaClass(className).CallStatic:
//       handler(methodName, args) returns the call's result (null for a void method).
//   EngineHost.SetInput(mousePosition, keysHeld, touches, typed)  what Input reports in the next frame
//       (typed: Input.inputString of that frame).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
	public static class EngineHost
	{
		private static Stopwatch s_FrameClock;

		public static void SetFolders(string dataPath, string persistentDataPath, string temporaryCachePath, string streamingAssetsPath)
		{
			Application.s_DataPath = dataPath;
			Application.s_PersistentDataPath = persistentDataPath;
			Application.s_TemporaryCachePath = temporaryCachePath;
			Application.s_StreamingAssetsPath = streamingAssetsPath;
		}

		public static void RegisterScene(string name, Action build)
		{
			if (!PlayerLoop.s_Scenes.ContainsKey(name))
			{
				PlayerLoop.s_SceneNames.Add(name);
			}
			PlayerLoop.s_Scenes[name] = build;
		}

		public static void LoadLevel(string name)
		{
			Application.LoadLevel(name);
		}

		public static void RegisterJavaClass(string className, Func<string, object[], object> handler)
		{
			AndroidJavaClass.s_Handlers[className] = handler;
		}

		public static void SetInput(Vector3 mousePosition, IEnumerable<KeyCode> keysHeld, Touch[] touches, string typed)
		{
			Input.s_InputString = typed ?? string.Empty;
			Input.s_MousePosition = mousePosition;
			Input.s_Keys = new HashSet<KeyCode>(keysHeld ?? new KeyCode[0]);
			Input.s_Touches = touches ?? new Touch[0];
		}

		public static void RunFrame()
		{
			float dt = 0f;
			if (EngineHost.s_FrameClock == null)
			{
				EngineHost.s_FrameClock = Stopwatch.StartNew();
			}
			else
			{
				dt = (float)EngineHost.s_FrameClock.Elapsed.TotalSeconds;
				EngineHost.s_FrameClock.Restart();
			}
			EngineHost.RunFrame(dt);
		}

		public static void RunFrame(float deltaSeconds)
		{
			PlayerLoop.Frame(deltaSeconds);
			Input.NextFrame();
		}

		public static int Run(int maxFrames)
		{
			int frames = 0;
			Stopwatch clock = Stopwatch.StartNew();
			while (!PlayerLoop.s_QuitRequested && (maxFrames < 0 || frames < maxFrames))
			{
				double start = clock.Elapsed.TotalSeconds;
				EngineHost.RunFrame();
				frames++;
				int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
				double rest = 1.0 / rate - (clock.Elapsed.TotalSeconds - start);
				if (rest > 0.0)
				{
					Thread.Sleep(TimeSpan.FromSeconds(rest));
				}
			}
			PlayerPrefs.Save();
			return frames;
		}
	}
}
