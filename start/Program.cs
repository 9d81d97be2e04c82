// The program's start: the Unity player's part for this game and no more. It sets the engine
// stand-in's folders under the program's folder, registers the sign-in SDK stand-in, fills the
// scene table with what each scene of GameManager.sceneName holds (its driver component and the
// plain named objects that its code finds), loads scene 0 ("GameLogin") and runs frames until
// Application.Quit or the frame limit given on the command line. ZonePicker makes the one choice on
// the way in, the game zone.
//
//   dotnet run --project start [-- FRAMES]
//
// Unless GAME_CONF_SERVER is set, it first launches the game server stand-in (stubs/GameServer)
// on a free port of 127.0.0.1 and points the client at it.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Start
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int maxFrames = args.Length > 0 ? int.Parse(args[0]) : -1;
			Process server = null;
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_CONF_SERVER")))
			{
				string address;
				server = Program.LaunchServer(out address);
				Environment.SetEnvironmentVariable("GAME_CONF_SERVER", address);
			}
			try
			{
				Program.Run(maxFrames);
			}
			finally
			{
				if (server != null)
				{
					server.Kill();
				}
			}
			return 0;
		}

		/// <summary>
		/// Starts stubs/GameServer (built beside this program) on a free port; its lines are echoed.
		/// </summary>
		public static Process LaunchServer(out string address)
		{
			ProcessStartInfo info = new ProcessStartInfo("dotnet");
			info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GameServer.dll"));
			info.ArgumentList.Add("--port");
			info.ArgumentList.Add("0");
			info.ArgumentList.Add("--stdin");
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.UseShellExecute = false;
			Process server = Process.Start(info);
			string first = server.StandardOutput.ReadLine() ?? string.Empty;
			Console.WriteLine(first);
			int at = first.IndexOf("http://");
			if (at < 0)
			{
				server.Kill();
				throw new InvalidOperationException("the game server stand-in did not start: " + first);
			}
			address = first.Substring(at).Split(',')[0];
			Thread echo = new Thread(() =>
			{
				string line;
				while ((line = server.StandardOutput.ReadLine()) != null)
				{
					Console.WriteLine(line);
				}
			});
			echo.IsBackground = true;
			echo.Start();
			return server;
		}

		/// <summary>
		/// The player's run: folders, SDK, scenes, scene 0, frames. Returns the number of frames run.
		/// </summary>
		public static int Run(int maxFrames)
		{
			string root = AppContext.BaseDirectory;
			EngineHost.SetFolders(Path.Combine(root, "Data"), Path.Combine(root, "PersistentData"),
				Path.Combine(root, "Cache"), Path.Combine(root, "StreamingAssets"));
			FCUnitySDK.FCUnityManager.Register();

			Program.Scene("GameLogin");
			Program.Scene("GameMain");
			Program.Scene("GameHomeland", Program.HomelandObjects);
			Program.Scene("GameAttack");
			Program.Scene("GameDefence", null, Program.DefenceEffects);
			Program.Scene("GameWorldmap", Program.WorldmapObjects);
			Program.Scene("GameLoading");

			GameObject person = new GameObject("ZonePicker");
			person.AddComponent<ZonePicker>();
			UnityEngine.Object.DontDestroyOnLoad(person);

			EngineHost.LoadLevel("GameLogin");
			return EngineHost.Run(maxFrames);
		}

		/// <summary>
		/// A scene: the game's class of the same name drives it; objects adds what else it holds,
		/// and driver sets what the driver's own fields hold.
		/// </summary>
		private static void Scene(string name, Action objects = null, Action<Component> driver = null)
		{
			EngineHost.RegisterScene(name, () =>
			{
				Console.WriteLine("Start: scene " + name);
				if (objects != null)
				{
					objects();
				}
				Component component = new GameObject(name).AddComponent(name);
				if (driver != null)
				{
					driver(component);
				}
			});
		}

		/// <summary>
		/// The homeland scene's objects that GameHomeland finds by name; the main land's building slots
		/// A_001 to A_020 each have the waypoint of the same number.
		/// </summary>
		private static readonly Vector3 Land = new Vector3(0f, 0f, 1000f);

		private static void HomelandObjects()
		{
			GameObject scene = new GameObject("SceneObj");
			// The ground with its model, which an evolving castle replaces.
			Program.Child(Program.Child(scene, "PCM_Ground"), "Ground_1");
			GameObject slots = Program.Child(scene, "PCM_B_BoxA_A");
			// The land lies away from the screens (which stand at the origin): its slots on a grid of 5
			// a row, 20 units apart, so that a tap finds the one building under it.
			for (int i = 1; i <= 20; i++)
			{
				Program.Child(slots, string.Format("A_{0:000}", i)).transform.position = Program.Land + new Vector3(20f * ((i - 1) % 5) - 40f, 0f, 20f * ((i - 1) / 5));
			}
			// Lands B to D, hidden until opened, each of 12 slots (B_001 ...) in rows beyond land A.
			for (int land = 1; land < 4; land++)
			{
				string name = "ABCD".Substring(land, 1);
				Program.Child(Program.Child(scene, "PCM_Ground_" + name), "Ground_1");
				GameObject box = Program.Child(scene, "PCM_B_BoxA_" + name);
				for (int i = 1; i <= 12; i++)
				{
					Program.Child(box, string.Format("{0}_{1:000}", name, i)).transform.position = Program.Land + new Vector3(20f * ((i - 1) % 5) - 40f, 0f, 20f * ((i - 1) / 5) + 60f * land + 20f);
				}
			}
			Program.Child(scene, "PCM_AchievementStatue_a01").transform.position = Program.Land + new Vector3(60f, 0f, 40f);
			Program.Child(scene, "PCM_Castle_A").transform.position = Program.Land + new Vector3(0f, 0f, -20f);
			GameObject wayPoint = new GameObject("WayPoint");
			Program.Child(wayPoint, "Start");
			GameObject path = Program.Child(wayPoint, "A");
			// A waypoint for each building slot of the four lands, in the order the lands open.
			for (int i = 1; i <= 56; i++)
			{
				Program.Child(path, string.Format("A_{0:000}", i));
			}
			GameObject environment = new GameObject("PCM_Environment_A");
			Program.Child(environment, "CME_Sky_a").AddComponent<MeshRenderer>();
			Program.Child(environment, "CME_SkyGround_a").AddComponent<MeshRenderer>();
			new GameObject("UISpot_Gold");
			new GameObject("UISpot_Crystal");
			new GameObject("InputManager").AddComponent<InputManager>();
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			HomelandCamera view = camera.AddComponent<HomelandCamera>();
			view.OriginalLookAt = Program.Land + new Vector3(0f, 0f, 20f);
			view.OriginalEuler = new Vector3(45f, 0f, 0f);
			view.OriginalDistance = 80f;
			view.EulerRangeX = new Vector2(10f, 80f);
			view.RotDampDuration = 0.5f;
		}

		/// <summary>
		/// The world map scene's objects that GameWorldmap finds: under "Instance", one Inst_NN a
		/// stage of InstanceLevelInfoC (its collider is what a tap on the stage hits), with the
		/// stage's target and the place of its marker (Loc); the touch input; and the map's camera.
		/// </summary>
		private static void WorldmapObjects()
		{
			GameObject instance = new GameObject("Instance");
			for (int i = 1; i <= Program.WorldmapStages; i++)
			{
				GameObject stage = Program.Child(instance, string.Format("Inst_{0:00}", i));
				stage.transform.position = new Vector3(30f * (i - 1), 0f, 0f);
				stage.AddComponent<BoxCollider>().size = new Vector3(8f, 4f, 8f);
				Program.Child(stage, string.Format("Target_{0:000}", i)).transform.localPosition = new Vector3(0f, 0f, -5f);
				Program.Child(stage, "Loc");
			}
			new GameObject("InputManager").AddComponent<InputManager>();
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			WorldMapCamera view = camera.AddComponent<WorldMapCamera>();
			view.StartDistance = 60f;
			view.MinDistance = 30f;
			view.MaxDistance = 100f;
			view.LimitArea = new Rect(-50f, -50f, 100f, 100f);
			camera.transform.rotation = Quaternion.Euler(50f, 0f, 0f);
		}

		/// <summary>
		/// The effects (blank, kept inactive) that the defence scene's driver shows where a unit is
		/// put, for units of one cell and of two.
		/// </summary>
		private static void DefenceEffects(Component driver)
		{
			GameDefence defence = (GameDefence)driver;
			defence.DefenceSpawnEffect = new GameObject("DefenceSpawnEffect");
			defence.DefenceSpawnEffect.SetActive(false);
			defence.DefenceSpawnEffect_2x = new GameObject("DefenceSpawnEffect_2x");
			defence.DefenceSpawnEffect_2x.SetActive(false);
		}

		/// <summary>
		/// The stages on the world map: as many as the rows of Config/InstanceLevelInfoC.dat.
		/// </summary>
		public const int WorldmapStages = 2;

		private static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}
	}
}
