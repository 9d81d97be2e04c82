/*
 * Checks the client's socket session end to end, with a loopback listener of its own in place of
 * the running game's server. One framed protocol version notice is sent in two pieces while the
 * test pumps the session, until the handler stores the version in the network manager. The version
 * is one above the client's, so a changed stored value can only come from this message.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    public class SessionTests
    {
        [Fact]
        public void FramedMessageThroughALoopbackSessionReachesItsHandler()
        {
            uint version = GameNetMgr.PROTOCOL_VERSION + 1;
            P_PROTOCOL_VERSION_NTF ntf = new P_PROTOCOL_VERSION_NTF();
            ntf.ProVersion.SetValue(version);
            NetMsg msg = new NetMsg();
            msg.ID = ntf.GetProtoId();
            msg.Write(ntf);
            byte[] frame = msg.getData();

            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the connect.
            TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            SessionC session = new SessionC(0, null, null);
            try
            {
                Assert.True(session.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                using (Socket server = listener.AcceptSocket())
                {
                    // The header arrives split, so the session has to wait for the rest.
                    server.Send(frame, 0, 3, SocketFlags.None);
                    // About 100 ms of pumping with only three bytes in; the session must stay
                    // connected and handle nothing yet.
                    for (int i = 0; i < 20; i++)
                    {
                        session.SessionCRun();
                        Thread.Sleep(5);
                    }
                    Assert.Equal(LINK_STATE.LS_CONNECTED, session.getLinkState());
                    Assert.NotEqual(version, GameManager.NetMgr.SeverProVersion);

                    server.Send(frame, 3, frame.Length - 3, SocketFlags.None);
                    // Up to 400 pumps, about two seconds, stopping early once the version arrives.
                    for (int i = 0; i < 400 && GameManager.NetMgr.SeverProVersion != version; i++)
                    {
                        session.SessionCRun();
                        Thread.Sleep(5);
                    }
                }
                Assert.Equal(version, GameManager.NetMgr.SeverProVersion);
            }
            finally
            {
                session.close();
                listener.Stop();
            }
        }
    }
}
