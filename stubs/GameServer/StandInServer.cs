// Stand-in of the game's servers: the two listeners. The config server answers GET
// /<version>/config with KEY=VALUE lines that point PORTALAGENT and LOGIN at the game port and name
// the notices it serves (NOTICE1 at the login, NOTICE2 in the game), the web pages the game opens
// (forum, fan page, app store page; none of which it serves) and, when the setting
// GAME_PATCH_VERSION offers a newer version, the patch server (PATCH: its version.txt and the
// patch.tar.gz built from the files GAME_PATCH_FILES names); the game port takes the login
// session and the gate session alike (their message ids don't overlap).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace GameServer
{
	public class StandInServer
	{
		private TcpListener m_config;
		private TcpListener m_game;

		public int ConfigPort
		{
			get { return ((IPEndPoint)this.m_config.LocalEndpoint).Port; }
		}

		public int GamePort
		{
			get { return ((IPEndPoint)this.m_game.LocalEndpoint).Port; }
		}

		public void Start(int configPort)
		{
			this.m_config = new TcpListener(IPAddress.Loopback, configPort);
			this.m_config.Start();
			this.m_game = new TcpListener(IPAddress.Loopback, 0);
			this.m_game.Start();
			StandInServer.Accept(this.m_config, this.ServeConfig);
			StandInServer.Accept(this.m_game, client => new Connection(client, this.GamePort).Run());
		}

		private static void Accept(TcpListener listener, Action<TcpClient> serve)
		{
			Thread thread = new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Thread one = new Thread(() => serve(client));
					one.IsBackground = true;
					one.Start();
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// The config server's page at path, or null: the config (the login server, the notices and
		/// the web pages the game opens, all on this machine, and the patch server when a patch is
		/// offered), the two notices (a title line then the text), and the patch's version and
		/// archive.
		/// </summary>
		public static byte[] Page(string path, int configPort, int gamePort)
		{
			string root = "http://127.0.0.1:" + configPort;
			string text = null;
			if (path.EndsWith("/config"))
			{
				text = "PORTALAGENT=127.0.0.1:" + gamePort + "\n"
					+ "LOGIN=127.0.0.1:" + gamePort + "\n"
					+ "NOTICE1=" + root + "/notice/login\n"
					+ "NOTICE2=" + root + "/notice/game\n"
					+ "FORUMURL=" + root + "/forum\n"
					+ "FBURL=" + root + "/fanpage\n"
					+ "ASURL=" + root + "/app\n";
				if (StandInServer.PatchVersion != null)
				{
					text += "PATCH=" + root + "/patch\n";
				}
			}
			else if (path == "/notice/login")
			{
				text = StandInServer.LoginNotice;
			}
			else if (path == "/notice/game")
			{
				text = StandInServer.GameNotice;
			}
			else if (StandInServer.PatchVersion != null && path == "/patch/" + Patcher.VERSION_FILE)
			{
				text = StandInServer.PatchVersion;
			}
			else if (StandInServer.PatchVersion != null && path == "/patch/" + Patcher.PATCH_FILE)
			{
				return StandInServer.PatchArchive();
			}
			return text != null ? Encoding.UTF8.GetBytes(text) : null;
		}

		/// <summary>
		/// The newer version the setting GAME_PATCH_VERSION offers (none when unset).
		/// </summary>
		public static string PatchVersion
		{
			get { return string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_PATCH_VERSION")) ? null : Environment.GetEnvironmentVariable("GAME_PATCH_VERSION"); }
		}

		/// <summary>
		/// The patch as PatchUnpacker reads it (a gzipped tar): the files the setting
		/// GAME_PATCH_FILES names, separated by ';', each "PATH_IN_DATA=FILE" or a FILE put at the
		/// data root under its own name.
		/// </summary>
		public static byte[] PatchArchive()
		{
			MemoryStream archive = new MemoryStream();
			using (GZipOutputStream gzip = new GZipOutputStream(archive))
			using (TarOutputStream tar = new TarOutputStream(gzip, Encoding.UTF8))
			{
				HashSet<string> folders = new HashSet<string>();
				foreach (string entry in (Environment.GetEnvironmentVariable("GAME_PATCH_FILES") ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = entry.IndexOf('=');
					string file = eq < 0 ? entry : entry.Substring(eq + 1);
					string name = (eq < 0 ? Path.GetFileName(file) : entry.Substring(0, eq)).Replace('\\', '/');
					// Each folder first, as its own entry, then the file; names start with "./".
					string folder = string.Empty;
					foreach (string part in Path.GetDirectoryName(name).Replace('\\', '/').Split('/', StringSplitOptions.RemoveEmptyEntries))
					{
						folder += part + "/";
						if (folders.Add(folder))
						{
							tar.PutNextEntry(TarEntry.CreateTarEntry("./" + folder));
							tar.CloseEntry();
						}
					}
					byte[] content = File.ReadAllBytes(file);
					TarEntry item = TarEntry.CreateTarEntry("./" + name);
					item.Size = content.Length;
					tar.PutNextEntry(item);
					tar.Write(content, 0, content.Length);
					tar.CloseEntry();
				}
			}
			return archive.ToArray();
		}

		public const string LoginNotice = "Welcome\nThe local server is open.";
		public const string GameNotice = "News\nA mail waits in each box.";

		private void ServeConfig(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string request = reader.ReadLine() ?? string.Empty;
				string line;
				while (!string.IsNullOrEmpty(line = reader.ReadLine()))
				{
				}
				string[] parts = request.Split(' ');
				string path = parts.Length > 1 ? parts[1] : string.Empty;
				byte[] content = parts[0] == "GET" ? StandInServer.Page(path, this.ConfigPort, this.GamePort) : null;
				string status = content != null ? "200 OK" : "404 Not Found";
				content = content ?? new byte[0];
				Console.WriteLine("GameServer: HTTP {0} -> {1}", request, status);
				string head = "HTTP/1.1 " + status + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
				byte[] headBytes = Encoding.ASCII.GetBytes(head);
				stream.Write(headBytes, 0, headBytes.Length);
				stream.Write(content, 0, content.Length);
			}
		}
	}
}
