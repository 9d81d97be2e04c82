// Stand-in of the game's servers: the config server that GameLogin.Awake reads over HTTP, the login
// server (PORTALAGENT of the config) and the gate server (the gate of the zone reply), one plain
// console program listening on 127.0.0.1 only. It keeps no game rules.
//
//   dotnet run --project stubs/GameServer [-- --port N] [--stdin]
//
// --port: the config server's port (8080 by default, as the client's GAME_CONF_SERVER default;
// 0 takes any free port). --stdin: stop when standard input closes (the start program and the test
// launch it so). The first line it prints is "GameServer: config http://127.0.0.1:N", then one
// line for each message received and sent.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8080;
			bool untilStdinCloses = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--port" && i + 1 < args.Length)
				{
					port = int.Parse(args[++i]);
				}
				else if (args[i] == "--stdin")
				{
					untilStdinCloses = true;
				}
			}
			// The client's tables, read through the client's own readers: the StreamingAssets that the
			// start ships, copied beside this program.
			string root = AppContext.BaseDirectory;
			EngineHost.SetFolders(Path.Combine(root, "Data"), Path.Combine(root, "PersistentData"),
				Path.Combine(root, "Cache"), Path.Combine(root, "StreamingAssets"));
			StandInServer server = new StandInServer();
			server.Start(port);
			Console.WriteLine("GameServer: config http://127.0.0.1:{0}, login and gate 127.0.0.1:{1}", server.ConfigPort, server.GamePort);
			if (untilStdinCloses)
			{
				while (Console.In.ReadLine() != null)
				{
				}
				return 0;
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
