// Stand-in of the game's servers: the two listeners. The config server answers GET
// /<version>/config with KEY=VALUE lines that point PORTALAGENT at the game port; the game port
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
				string status;
				string body;
				if (parts[0] == "GET" && path.EndsWith("/config"))
				{
					status = "200 OK";
					body = "PORTALAGENT=127.0.0.1:" + this.GamePort + "\n";
				}
				else
				{
					status = "404 Not Found";
					body = string.Empty;
				}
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
