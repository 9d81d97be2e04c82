using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// The client's two connections: the login session (login server, CommandFactory.GROUP_LOGIN) and
/// the game session (the gate server chosen at zone selection, group 0). GameManager pumps both
/// once a frame through NetUpdate. While auto reconnect is on (set during a net break), a closed
/// game session is reconnected every RECONNECT_INTERVAL seconds, and on connecting the client asks
/// the server to take it back into its old session (P_CG_Reconnect_Req) before anything queued goes
/// out. The send/receive state table keeps, per protocol id, whether a request may go out again; an
/// id not in the table is Send_Recv_OK.
/// </summary>
public class NetManager : UnitySessionC.ConnectionListener
{
    public enum LoginProtoEnum
    {
        Proto_None,
        Proto_Login,
        Proto_Game
    }

    public enum MsgSendInfoEnum
    {
        Send_Recv_OK,
        Send_Wait_Recv,
        Recv_Fail
    }

    private const float RECONNECT_INTERVAL = 3f;

    private static NetManager s_instance;
    private static string s_loginIp = string.Empty;
    private static int s_loginPort;

    public static event Action OnLoginSessionConnectFailed;
    public static event Action OnLoginSessionDisconnected;
    public static event Action OnGameSessionConnectFailed;

    public bool isRepeatLogin;
    public bool isAutoReLogin;
    public bool IsUseMD5Password = true;
    public uint SeverProVersion;

    private UnitySessionC m_loginSession;
    private UnitySessionC m_gameSession;
    private LoginProtoEnum m_protoType = LoginProtoEnum.Proto_None;
    private Dictionary<ushort, MsgSendInfoEnum> m_sendRevMsgState = new Dictionary<ushort, MsgSendInfoEnum>();
    private bool m_isAutoReconnectSrv;
    private float m_lastReconnectTime;

    private NetManager()
    {
        this.m_loginSession = new UnitySessionC(CommandFactory.GROUP_LOGIN);
        this.m_loginSession.SetConnectionListener(this);
        this.m_gameSession = new UnitySessionC(0);
        this.m_gameSession.SetConnectionListener(this);
    }

    public static NetManager getInstance()
    {
        if (s_instance == null)
        {
            s_instance = new NetManager();
        }
        return s_instance;
    }

    public static void SetNewLoginIpAndPort(string ip, string port)
    {
        s_loginIp = ip;
        int.TryParse(port, out s_loginPort);
    }

    public void SetProtoType(LoginProtoEnum type)
    {
        this.m_protoType = type;
    }

    public void SetIsAutoReconnectSrv(bool isAuto)
    {
        this.m_isAutoReconnectSrv = isAuto;
    }

    public void ResetTaskMsgSendID()
    {
        // No message the client sends carries a task send id, so there is none to keep or reset.
    }

    public bool ConnectToLoginServer()
    {
        this.SetProtoType(LoginProtoEnum.Proto_Login);
        return this.m_loginSession.connect(s_loginIp, s_loginPort);
    }

    public bool ConnectToGateServer()
    {
        this.SetProtoType(LoginProtoEnum.Proto_Game);
        return this.m_gameSession.connect(GameLogin.CntInfo_Select.m_sIp, GameLogin.CntInfo_Select.m_iPort);
    }

    /// <summary>
    /// Connects again to the server of the current proto type, at the address used last.
    /// </summary>
    public bool Reconnect()
    {
        this.m_lastReconnectTime = Time.realtimeSinceStartup;
        if (this.m_protoType == LoginProtoEnum.Proto_Login)
        {
            return this.m_loginSession.connect(this.m_loginSession.getIP(), this.m_loginSession.getPort());
        }
        if (this.m_protoType == LoginProtoEnum.Proto_Game)
        {
            return this.m_gameSession.connect(this.m_gameSession.getIP(), this.m_gameSession.getPort());
        }
        return false;
    }

    private UnitySessionC currentSession()
    {
        return this.m_protoType == LoginProtoEnum.Proto_Login ? this.m_loginSession : this.m_gameSession;
    }

    public bool isConnect()
    {
        return this.currentSession().getLinkState() == LINK_STATE.LS_CONNECTED;
    }

    public void NetUpdate()
    {
        this.m_loginSession.NetUpdate();
        this.m_gameSession.NetUpdate();
        if (this.m_isAutoReconnectSrv && this.m_protoType == LoginProtoEnum.Proto_Game
            && this.m_gameSession.getLinkState() == LINK_STATE.LS_CLOSED
            && Time.realtimeSinceStartup - this.m_lastReconnectTime >= RECONNECT_INTERVAL)
        {
            this.Reconnect();
        }
    }

    /// <summary>
    /// Sends on the game session, or on the login session for login messages; a message that
    /// cannot go out yet waits in the session's queue until it connects. isInsert puts the message
    /// in front of the queue instead.
    /// </summary>
    public void SendNetMessage(ProtocolBase msg, bool isLoginProto = false, bool isInsert = false)
    {
        UnitySessionC session = isLoginProto ? this.m_loginSession : this.m_gameSession;
        if (isInsert)
        {
            session.InsertNetMsg(msg);
        }
        else
        {
            session.SendNetMsg(msg);
        }
    }

    /// <summary>
    /// Closes both connections; what waits to be sent stays queued for the next connect.
    /// </summary>
    public void NetClose()
    {
        this.m_loginSession.close();
        this.m_gameSession.close();
    }

    /// <summary>
    /// Closes both connections; isClearMsgCache also drops every message still waiting.
    /// </summary>
    public void NetForceClose(bool isClearMsgCache)
    {
        this.NetClose();
        if (isClearMsgCache)
        {
            this.m_loginSession.ClearMsgCache();
            this.m_gameSession.ClearMsgCache();
        }
    }

    /// <summary>
    /// Tells the game server the player leaves, then closes everything for good.
    /// </summary>
    public void LogoutAndNetClose()
    {
        if (this.m_gameSession.getLinkState() == LINK_STATE.LS_CONNECTED)
        {
            this.m_gameSession.SendNetMsg(new P_CG_Logout_Ntf());
        }
        this.m_isAutoReconnectSrv = false;
        this.NetForceClose(true);
        this.SetProtoType(LoginProtoEnum.Proto_None);
    }

    public void ShowConnectDlg()
    {
        GameManager._GMgr.TryShowConnectDlg();
    }

    public void HideConnectDlg()
    {
        GameManager._GMgr.ClsMsgConnectDlg();
    }

    public MsgSendInfoEnum Get_SendRevMsgState(ushort protoId)
    {
        MsgSendInfoEnum state;
        if (this.m_sendRevMsgState.TryGetValue(protoId, out state))
        {
            return state;
        }
        return MsgSendInfoEnum.Send_Recv_OK;
    }

    /// <summary>
    /// Records the reply for protoId: received and good, or received with a failure.
    /// </summary>
    public void Set_SendRevMsgState(ushort protoId, bool isRecvOK = true)
    {
        this.m_sendRevMsgState[protoId] = isRecvOK ? MsgSendInfoEnum.Send_Recv_OK : MsgSendInfoEnum.Recv_Fail;
    }

    /// <summary>
    /// protoId 0 resets every id to Send_Recv_OK. Otherwise protoId may be sent again
    /// (isSendable) or waits for its reply.
    /// </summary>
    public void Reset_SendRevMsgState(ushort protoId = 0, bool isSendable = true)
    {
        if (protoId == 0)
        {
            this.m_sendRevMsgState.Clear();
            return;
        }
        this.m_sendRevMsgState[protoId] = isSendable ? MsgSendInfoEnum.Send_Recv_OK : MsgSendInfoEnum.Send_Wait_Recv;
    }

    public string GetLocalIP()
    {
        foreach (System.Net.IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
        {
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                return address.ToString();
            }
        }
        return System.Net.IPAddress.Loopback.ToString();
    }

    public void OnEvent(ushort groupId, UnitySessionC.ConnectionEvent evt)
    {
        if (groupId == CommandFactory.GROUP_LOGIN)
        {
            if (evt == UnitySessionC.ConnectionEvent.ConnectFailed && OnLoginSessionConnectFailed != null)
            {
                OnLoginSessionConnectFailed();
            }
            else if (evt == UnitySessionC.ConnectionEvent.Disconnected && OnLoginSessionDisconnected != null)
            {
                OnLoginSessionDisconnected();
            }
            return;
        }
        if (evt == UnitySessionC.ConnectionEvent.ConnectFailed && OnGameSessionConnectFailed != null)
        {
            OnGameSessionConnectFailed();
        }
        else if (evt == UnitySessionC.ConnectionEvent.Disconnected && GameManager.netCntCheck != null)
        {
            GameManager.netCntCheck.NetBreakBegin();
        }
        else if (evt == UnitySessionC.ConnectionEvent.Connected && this.m_isAutoReconnectSrv && GameManager.UserInfoMgr.LastSHandle != null)
        {
            P_CG_Reconnect_Req req = new P_CG_Reconnect_Req();
            req.handle.SetValue(GameManager.UserInfoMgr.LastSHandle);
            req.userid.SetValue(GameManager.UserInfoMgr.UserID);
            req.password.SetValue(GameManager.UserInfoMgr.pwdMd5Str);
            this.m_gameSession.InsertNetMsg(req);
        }
    }
}
