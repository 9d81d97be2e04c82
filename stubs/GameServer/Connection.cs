// Stand-in of the game's servers: one client session, the login one or the gate one. The TCP
// stream is cut into the client's NetMsg frames (ushort size, header included, then ushort id);
// each is answered with Replies, or logged when the stand-in has no answer for it. The gate session
// (once the client has logged in or come back into its session) gets the server's ping every
// PingSeconds, which the client answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using inch.dramevo;

namespace GameServer
{
	public class Connection
	{
		// The client's message classes share one registry (CommandFactory), which is not made for
		// threads: one session at a time builds its replies.
		private static readonly object s_Lock = new object();

		public const int PingSeconds = 30;

		private TcpClient m_client;
		private int m_gatePort;
		private NetworkStream m_stream;
		private readonly object m_writeLock = new object();
		private System.Threading.Timer m_ping;

		public Connection(TcpClient client, int gatePort)
		{
			this.m_client = client;
			this.m_gatePort = gatePort;
		}

		public void Run()
		{
			using (this.m_client)
			{
				NetworkStream stream = this.m_client.GetStream();
				this.m_stream = stream;
				byte[] head = new byte[NetMsg.HEAD_SIZE];
				try
				{
					while (Connection.ReadFully(stream, head, head.Length))
					{
						int size = head[0] | (head[1] << 8);
						NetMsg request = new NetMsg();
						request.ID = (ushort)(head[2] | (head[3] << 8));
						byte[] body = new byte[size - NetMsg.HEAD_SIZE];
						if (!Connection.ReadFully(stream, body, body.Length))
						{
							break;
						}
						request.writeData(body, 0, body.Length);
						List<ProtocolBase> replies;
						lock (Connection.s_Lock)
						{
							replies = Replies.To(request, this.m_gatePort);
						}
						if ((request.ID == P_CG_Login_Req.PROTO_ID || request.ID == P_CG_Reconnect_Req.PROTO_ID) && this.m_ping == null)
						{
							this.m_ping = new System.Threading.Timer(_ => this.Ping(), null, Connection.PingSeconds * 1000, Connection.PingSeconds * 1000);
						}
						if (replies == null)
						{
							Console.WriteLine("GameServer: received {0}, not answered", request.ID);
							continue;
						}
						foreach (ProtocolBase reply in replies)
						{
							NetMsg msg = new NetMsg();
							msg.ID = reply.GetProtoId();
							lock (Connection.s_Lock)
							{
								msg.Write(reply);
							}
							this.Write(msg);
							Console.WriteLine("GameServer: received {0}, sent {1}", request.ID, msg.ID);
						}
					}
				}
				catch (IOException)
				{
				}
				finally
				{
					if (this.m_ping != null)
					{
						this.m_ping.Dispose();
					}
				}
			}
		}

		private void Ping()
		{
			NetMsg msg = new NetMsg();
			msg.ID = P_CG_Ping_Req.PROTO_ID;
			lock (Connection.s_Lock)
			{
				msg.Write(new P_CG_Ping_Req());
			}
			try
			{
				this.Write(msg);
				Console.WriteLine("GameServer: sent {0}", msg.ID);
			}
			catch (Exception)
			{
				// The session has closed.
			}
		}

		private void Write(NetMsg msg)
		{
			byte[] data = msg.getData();
			lock (this.m_writeLock)
			{
				this.m_stream.Write(data, 0, data.Length);
			}
		}

		private static bool ReadFully(NetworkStream stream, byte[] buffer, int count)
		{
			int done = 0;
			while (done < count)
			{
				int n = stream.Read(buffer, done, count - done);
				if (n <= 0)
				{
					return false;
				}
				done += n;
			}
			return true;
		}
	}
}
