using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using inch.dramevo;

namespace Game.Tests
{
    /// <summary>
    /// The game's servers for the tests, on 127.0.0.1, ephemeral ports: the config server over HTTP
    /// (PORTALAGENT points at the game port, as the stand-in's config does) and the game port, which
    /// takes the login and the gate sessions alike, on the test's own thread: Pump, called once a
    /// frame, takes what has arrived and never waits. Every message the client sends is recorded; the
    /// login and loading sequence is answered with the stand-in's own answers (GameServer.Replies),
    /// anything else is for the test to answer with Send.
    /// </summary>
    public class TestServer : IDisposable
    {
        private class Peer
        {
            public Socket Socket;
            public List<byte> Data = new List<byte>();
            public bool Closed;
        }

        private readonly TcpListener mConfig = new TcpListener(System.Net.IPAddress.Loopback, 0);
        private readonly TcpListener mGame = new TcpListener(System.Net.IPAddress.Loopback, 0);
        private readonly List<Peer> mSessions = new List<Peer>();

        /// <summary>
        /// Every message the client has sent, in order.
        /// </summary>
        public readonly List<NetMsg> Received = new List<NetMsg>();

        /// <summary>
        /// Answers a test gives in place of the stand-in's, by request id, until it removes them.
        /// </summary>
        public readonly Dictionary<ushort, ProtocolBase> Answers = new Dictionary<ushort, ProtocolBase>();

        public TestServer()
        {
            mConfig.Start();
            mGame.Start();
            // GameLogin.Awake reads the config with a blocking HttpWebRequest on the game's thread,
            // so the config is answered on a thread of its own; it touches none of the client's classes.
            Thread config = new Thread(ServeConfig);
            config.IsBackground = true;
            config.Start();
        }

        private void ServeConfig()
        {
            try
            {
                while (true)
                {
                    using (Socket client = mConfig.AcceptSocket())
                    {
                        byte[] buffer = new byte[4096];
                        string head = string.Empty;
                        int n;
                        while (!head.Contains("\r\n\r\n") && (n = client.Receive(buffer)) > 0)
                        {
                            head += Encoding.ASCII.GetString(buffer, 0, n);
                        }
                        byte[] body = GameServer.StandInServer.Page(head.Split(' ')[1], ((IPEndPoint)mConfig.LocalEndpoint).Port, GamePort);
                        client.Send(Encoding.ASCII.GetBytes("HTTP/1.1 " + (body != null ? "200 OK" : "404 Not Found")
                            + "\r\nContent-Length: " + (body ?? new byte[0]).Length + "\r\nConnection: close\r\n\r\n"));
                        client.Send(body ?? new byte[0]);
                    }
                }
            }
            catch (Exception)
            {
                // Dispose stopped the listener.
            }
        }

        public string ConfigAddress
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)mConfig.LocalEndpoint).Port; }
        }

        private int GamePort
        {
            get { return ((IPEndPoint)mGame.LocalEndpoint).Port; }
        }

        public void Pump()
        {
            while (mGame.Pending())
            {
                // No Nagle delay: a test's messages arrive in the next frame, one after another.
                Socket socket = mGame.AcceptSocket();
                socket.NoDelay = true;
                mSessions.Add(new Peer { Socket = socket });
            }
            foreach (Peer peer in mSessions.ToArray())
            {
                List<byte> data = Take(peer);
                while (data.Count >= NetMsg.HEAD_SIZE && data.Count >= (data[0] | (data[1] << 8)))
                {
                    int size = data[0] | (data[1] << 8);
                    NetMsg msg = new NetMsg();
                    msg.ID = (ushort)(data[2] | (data[3] << 8));
                    msg.writeData(data.GetRange(NetMsg.HEAD_SIZE, size - NetMsg.HEAD_SIZE).ToArray(), 0, size - NetMsg.HEAD_SIZE);
                    data.RemoveRange(0, size);
                    Received.Add(msg);
                    List<ProtocolBase> replies = Answers.ContainsKey(msg.ID) ? new List<ProtocolBase> { Answers[msg.ID] } : GameServer.Replies.To(Copy(msg), GamePort);
                    foreach (ProtocolBase reply in replies ?? new List<ProtocolBase>())
                    {
                        Send(peer, reply);
                    }
                }
                if (peer.Closed)
                {
                    mSessions.Remove(peer);
                }
            }
        }

        /// <summary>
        /// Closes the client's latest session, as a lost connection.
        /// </summary>
        public void CloseLatestSession()
        {
            mSessions[mSessions.Count - 1].Socket.Close();
            mSessions.RemoveAt(mSessions.Count - 1);
        }

        /// <summary>
        /// Sends message to the client's latest session (the gate one once the client is in).
        /// </summary>
        public void Send(ProtocolBase message)
        {
            Send(mSessions[mSessions.Count - 1], message);
        }

        /// <summary>
        /// The last message of T's id that the client sent, read through T; null if none.
        /// </summary>
        public T Last<T>() where T : ProtocolBase, new()
        {
            ushort id = new T().GetProtoId();
            NetMsg msg = Received.FindLast(m => m.ID == id);
            if (msg == null)
            {
                return null;
            }
            T message = new T();
            Copy(msg).Read(ref message);
            return message;
        }

        private static NetMsg Copy(NetMsg msg)
        {
            NetMsg copy = new NetMsg();
            copy.ID = msg.ID;
            copy.writeData(msg.getData(), NetMsg.HEAD_SIZE, msg.getSize() - NetMsg.HEAD_SIZE);
            return copy;
        }

        private static void Send(Peer peer, ProtocolBase message)
        {
            NetMsg msg = new NetMsg();
            msg.ID = message.GetProtoId();
            msg.Write(message);
            peer.Socket.Send(msg.getData());
        }

        /// <summary>
        /// What has arrived from peer, added to what was left over; a peer that has closed is closed.
        /// </summary>
        private static List<byte> Take(Peer peer)
        {
            byte[] buffer = new byte[NetMsg.MAX_SIZE];
            while (!peer.Closed && peer.Socket.Poll(0, SelectMode.SelectRead))
            {
                int n = peer.Socket.Available > 0 ? peer.Socket.Receive(buffer) : 0;
                if (n == 0)
                {
                    peer.Socket.Close();
                    peer.Closed = true;
                }
                peer.Data.AddRange(new ArraySegment<byte>(buffer, 0, n));
            }
            return peer.Data;
        }

        public void Dispose()
        {
            foreach (Peer peer in mSessions)
            {
                peer.Socket.Close();
            }
            mConfig.Stop();
            mGame.Stop();
        }
    }
}
