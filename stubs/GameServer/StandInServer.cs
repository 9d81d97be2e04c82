// Stand-in of the game's servers: the two listeners. The config server answers GET
// /<version>/config with KEY=VALUE lines that point PORTALAGENT at the game port and name the
// notices it serves (NOTICE1 at the login, NOTICE2 in the game) and the web pages the game opens
// (forum, fan page, app store page; none of which it serves); the game port
// takes the login session and the gate session alike (their message ids don't overlap).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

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
		/// the web pages the game opens, all on this machine), and the two notices, a title line then
		/// the text.
		/// </summary>
		public static string Page(string path, int configPort, int gamePort)
		{
			string root = "http://127.0.0.1:" + configPort;
			if (path.EndsWith("/config"))
			{
				return "PORTALAGENT=127.0.0.1:" + gamePort + "\n"
					+ "NOTICE1=" + root + "/notice/login\n"
					+ "NOTICE2=" + root + "/notice/game\n"
					+ "FORUMURL=" + root + "/forum\n"
					+ "FBURL=" + root + "/fanpage\n"
					+ "ASURL=" + root + "/app\n";
			}
			if (path == "/notice/login")
			{
				return StandInServer.LoginNotice;
			}
			if (path == "/notice/game")
			{
				return StandInServer.GameNotice;
			}
			return null;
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
				string body = parts[0] == "GET" ? StandInServer.Page(path, this.ConfigPort, this.GamePort) : null;
				string status = body != null ? "200 OK" : "404 Not Found";
				body = body ?? string.Empty;
				Console.WriteLine("GameServer: HTTP {0} -> {1}", request, status);
				byte[] content = Encoding.UTF8.GetBytes(body);
				string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
				byte[] headBytes = Encoding.ASCII.GetBytes(head);
				stream.Write(headBytes, 0, headBytes.Length);
				stream.Write(content, 0, content.Length);
			}
		}
	}
}
