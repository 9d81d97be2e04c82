using System;
using System.Net;
using System.Net.Sockets;
using inch.dramevo;

/// <summary>
/// A TCP client session to one server, non-blocking and pumped by SessionCRun once a frame. The
/// byte stream is cut into NetMsgs by the size in their header; each goes to parseMessage, which
/// reads it into a new instance of the message registered with CommandFactory for (group, id).
/// The group is CommandFactory.GROUP_LOGIN for the login server and 0 for the game (gate) server.
/// </summary>
public class SessionC
{
    private const int BUFFER_SIZE = NetMsg.MAX_SIZE * 4;

    private ushort m_group;
    private OnParseMsgHandler m_unknownParser;
    private OnProcessMsgHandler m_unknownProcesser;
    private Socket m_socket;
    private LINK_STATE m_linkState = LINK_STATE.LS_CLOSED;
    private SessionError_Enum m_error = SessionError_Enum.ERROR_DEFAULT;
    private string m_ip = string.Empty;
    private int m_port;
    private byte[] m_recvBuffer = new byte[BUFFER_SIZE];
    private int m_recvSize;
    private byte[] m_sendBuffer = new byte[BUFFER_SIZE];
    private int m_sendSize;

    public SessionC(ushort group, OnParseMsgHandler unknownParser, OnProcessMsgHandler unknownProcesser)
    {
        this.m_group = group;
        this.m_unknownParser = unknownParser;
        this.m_unknownProcesser = unknownProcesser;
    }

    public IntPtr NativeSocketHandle
    {
        get { return this.m_socket == null ? IntPtr.Zero : this.m_socket.Handle; }
    }

    public LINK_STATE getLinkState()
    {
        return this.m_linkState;
    }

    public SessionError_Enum getError()
    {
        return this.m_error;
    }

    public string getIP()
    {
        return this.m_ip;
    }

    public int getPort()
    {
        return this.m_port;
    }

    /// <summary>
    /// Starts a non-blocking connect to ip:port; SessionCRun finishes it and calls
    /// HandleConnected or HandleConnectFailed.
    /// </summary>
    public bool connect(string ip, int port)
    {
        this.close();
        this.m_ip = ip;
        this.m_port = port;
        System.Net.IPAddress address;
        if (!System.Net.IPAddress.TryParse(ip, out address))
        {
            address = Dns.GetHostAddresses(ip)[0];
        }
        Socket sock = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        sock.Blocking = false;
        sock.NoDelay = true;
        try
        {
            sock.Connect(new IPEndPoint(address, port));
        }
        catch (SocketException e)
        {
            if (e.SocketErrorCode != SocketError.WouldBlock && e.SocketErrorCode != SocketError.InProgress)
            {
                sock.Close();
                this.HandleConnectFailed();
                return false;
            }
        }
        return this.open(sock);
    }

    /// <summary>
    /// Takes over a socket that is connected or connecting.
    /// </summary>
    public virtual bool open(Socket sock)
    {
        this.m_socket = sock;
        this.m_socket.Blocking = false;
        this.m_recvSize = 0;
        this.m_sendSize = 0;
        this.m_error = SessionError_Enum.ERROR_DEFAULT;
        this.m_linkState = LINK_STATE.LS_CONNECTING;
        return true;
    }

    public virtual void close()
    {
        if (this.m_socket != null)
        {
            this.m_socket.Close();
            this.m_socket = null;
        }
        this.m_linkState = LINK_STATE.LS_CLOSED;
        this.m_recvSize = 0;
        this.m_sendSize = 0;
    }

    protected virtual void HandleConnected()
    {
    }

    protected virtual void HandleDisconnected()
    {
    }

    protected virtual void HandleConnectFailed()
    {
    }

    private void lostLink(SessionError_Enum error)
    {
        this.close();
        this.m_error = error;
        this.HandleDisconnected();
    }

    /// <summary>
    /// Queues the whole message, header included, and sends as much as the socket takes now.
    /// </summary>
    public bool sendMessage(NetMsg msg)
    {
        if (this.m_linkState != LINK_STATE.LS_CONNECTED)
        {
            this.m_error = SessionError_Enum.ERROR_SENDMESSAGE;
            return false;
        }
        int size = msg.getSize();
        if (this.m_sendSize + size > this.m_sendBuffer.Length)
        {
            this.m_error = SessionError_Enum.ERROR_SENDBUFFER;
            return false;
        }
        Buffer.BlockCopy(msg.getData(), 0, this.m_sendBuffer, this.m_sendSize, size);
        this.m_sendSize += size;
        this.flushSend();
        return true;
    }

    private void flushSend()
    {
        while (this.m_sendSize > 0 && this.m_linkState == LINK_STATE.LS_CONNECTED)
        {
            SocketError error;
            int sent = this.m_socket.Send(this.m_sendBuffer, 0, this.m_sendSize, SocketFlags.None, out error);
            if (error == SocketError.WouldBlock)
            {
                return;
            }
            if (error != SocketError.Success)
            {
                this.lostLink(SessionError_Enum.ERROR_SENDFAILED);
                return;
            }
            Buffer.BlockCopy(this.m_sendBuffer, sent, this.m_sendBuffer, 0, this.m_sendSize - sent);
            this.m_sendSize -= sent;
        }
    }

    /// <summary>
    /// One pump: finishes a pending connect, sends what is queued, reads what has arrived and
    /// hands every complete message to parseMessage.
    /// </summary>
    public void SessionCRun()
    {
        if (this.m_linkState == LINK_STATE.LS_CONNECTING)
        {
            if (this.m_socket.Poll(0, SelectMode.SelectError))
            {
                this.close();
                this.HandleConnectFailed();
                return;
            }
            if (!this.m_socket.Poll(0, SelectMode.SelectWrite))
            {
                return;
            }
            this.m_linkState = LINK_STATE.LS_CONNECTED;
            this.HandleConnected();
        }
        if (this.m_linkState != LINK_STATE.LS_CONNECTED)
        {
            return;
        }
        this.flushSend();
        while (this.m_linkState == LINK_STATE.LS_CONNECTED && this.m_socket.Available > 0)
        {
            SocketError error;
            int received = this.m_socket.Receive(this.m_recvBuffer, this.m_recvSize, this.m_recvBuffer.Length - this.m_recvSize, SocketFlags.None, out error);
            if (error == SocketError.WouldBlock)
            {
                break;
            }
            if (error != SocketError.Success)
            {
                this.lostLink(SessionError_Enum.ERROR_RECVFAILED);
                return;
            }
            if (received == 0)
            {
                this.lostLink(SessionError_Enum.ERROR_REMOTECLOSED);
                return;
            }
            this.m_recvSize += received;
            if (!this.cutMessages())
            {
                return;
            }
        }
        if (this.m_linkState == LINK_STATE.LS_CONNECTED && this.m_socket.Poll(0, SelectMode.SelectRead) && this.m_socket.Available == 0)
        {
            this.lostLink(SessionError_Enum.ERROR_REMOTECLOSED);
        }
    }

    private bool cutMessages()
    {
        int pos = 0;
        while (this.m_recvSize - pos >= NetMsg.HEAD_SIZE)
        {
            int size = this.m_recvBuffer[pos] | (this.m_recvBuffer[pos + 1] << 8);
            if (size < NetMsg.HEAD_SIZE || size > NetMsg.MAX_SIZE)
            {
                this.lostLink(SessionError_Enum.ERROR_UNPACK);
                return false;
            }
            if (this.m_recvSize - pos < size)
            {
                break;
            }
            NetMsg msg = new NetMsg();
            msg.ID = (ushort)(this.m_recvBuffer[pos + 2] | (this.m_recvBuffer[pos + 3] << 8));
            msg.writeData(this.m_recvBuffer, pos + NetMsg.HEAD_SIZE, size - NetMsg.HEAD_SIZE);
            pos += size;
            try
            {
                this.parseMessage(msg, this.m_group == CommandFactory.GROUP_LOGIN);
            }
            catch (Exception e)
            {
                this.m_error = SessionError_Enum.ERROR_PARSEMESSAGE;
                UnityEngine.Debug.LogException(e);
            }
            if (this.m_linkState != LINK_STATE.LS_CONNECTED)
            {
                return false;
            }
        }
        Buffer.BlockCopy(this.m_recvBuffer, pos, this.m_recvBuffer, 0, this.m_recvSize - pos);
        this.m_recvSize -= pos;
        return true;
    }

    /// <summary>
    /// Reads msg into a new instance of the message registered for its id in this session's
    /// group; reading it hands it to its Process_* handler. A message of an unknown id goes to the
    /// unknown parser, a known one that no handler takes to the unknown processer.
    /// </summary>
    public virtual bool parseMessage(NetMsg msg, bool isLoginProto)
    {
        ushort group = isLoginProto ? CommandFactory.GROUP_LOGIN : (ushort)0;
        CommandFactory factory = CommandFactory.getInstance();
        ProtocolBase proto = factory.createProto(msg.ID, group);
        if (proto == null)
        {
            return this.m_unknownParser != null && this.m_unknownParser(msg);
        }
        if (!proto.ReadFromMsg(msg))
        {
            this.m_error = SessionError_Enum.ERROR_PARSEMESSAGE;
            return false;
        }
        if (this.m_unknownProcesser != null && !factory.hasProcessCmd(msg.ID, group))
        {
            this.m_unknownProcesser(proto);
        }
        return true;
    }
}
