using System;
using System.Collections.Generic;
using System.Net.Sockets;
using inch.dramevo;
using UniLua;

/**
 * Here we define additional events and retry semantic that is useful in Unity3d environment
 * where fetching data from server is usually understood as "non-critical", which could be
 * regain by do something differently.
 * 
 * Unity3d is mostly a game engine. And a request on data is usually a chunk of asset or planned to be 
 * shown immediately, due to the scene switching.
 * 
 * Here we add a separated queue structure, not bound to any transport layer so that when an connection
 * error occured, we Re-send these message over again, when the connection was reestablished.
 */
public class UnitySessionC : SessionC
{
    public enum ConnectionEvent
    {
        Connected,      // Should be handled as connect event, may require circle operation
        ConnectFailed,  // Should be handled as connect failure, provide info for decision maker
        Disconnected    // Should be handled as normal network behaviour, Notice to UI screen etc.
    }

    public interface ConnectionListener
    {
        void OnEvent(ushort groupId, ConnectionEvent evt);
    }

    protected LinkedList<MsgHolder> mMessageQueue;

    protected class MsgHolder
    {
        public ProtocolBase packet;

        public MsgHolder(ProtocolBase pkt)
        {
            packet = pkt;
        }

        public virtual NetMsg ToNetMsg()
        {
            NetMsg naked = null;

            if (packet != null)
            {
                naked = new NetMsg();
                naked.ID = packet.GetProtoId();
                naked.Write(packet);
            }

            return naked;
        }
    }

    protected LinkedList<MsgHolder> mRecieptQueue;

    private ushort mGroupId;
    protected ConnectionListener mListener;

    /// <summary>
    /// Protocol IDs for which a waiting spinner is shown on send and hidden on receipt. A match in
    /// either column counts; the pairing itself is not checked.
    /// </summary>
    private ushort [,] ReqNeedRevMsgList = new ushort[,] { 
        { 170, 174 },
        { 302, 300 },
        { 152, 151 },
        { 144, 173 },
        { 305, 303 },
        { 515, 519 },
        { 538, 124 },
        { 184, 186 },
        { 544, 541 },
        { 523, 526 },
        { 577, 576 },
        { 573, 572 },
        { 701, 700 },
        { 720, 721 },
        { 723, 724 },
        { 729, 726 },
        { 278, 279 },
        { 810, 811 },
        { 786, 779 },
        { 278, 279 },
        { 782, 776 },
        { 780, 781 },
        { 807, 771 },
        { 801, 802 },
        { 812, 778 },
        { 784, 808 },
        { 815, 816 },
        { 817, 818 }
    };

    public UnitySessionC(
        UInt16 group,
        OnParseMsgHandler unknownParser,
        OnProcessMsgHandler unknownProcesser)
        : base(group, unknownParser, unknownProcesser)
    {
        mGroupId = group;
        mMessageQueue = new LinkedList<MsgHolder>();
        mRecieptQueue = new LinkedList<MsgHolder>();
    }

    public UnitySessionC(UInt16 group) : this(group, null, null) { }

    protected bool CheckIsReqNeedRevMsg(ushort protoID)
    {
        for(int ii = 0; ii < this.ReqNeedRevMsgList.GetLength(0); ii++)
        {
            if (this.ReqNeedRevMsgList[ii, 0] == protoID || this.ReqNeedRevMsgList[ii, 1] == protoID)
                return true;
        }

        return false;
    }

    public override bool open(Socket sock)
    {
        FileLogDebug.WriteLog(
            FLTEnum.NetLog,
            "NetSessionC::open {0}:{1}", getIP(), getPort());
        return base.open(sock);
    }

    public override void close()
    {
        FileLogDebug.WriteLog(
            FLTEnum.NetLog,
            "NetSessionC::close");
        base.close();
    }


    /// <summary>
    /// The spinner is hidden before scripts see the message. NetManager.OnReceiveMsg receives the
    /// id and a view of the data starting at offset 4. A true result consumes the message and skips
    /// base parsing.
    /// </summary>
    public override bool parseMessage(inch.dramevo.NetMsg msg, bool isLoginProto)
    {
        if (CheckIsReqNeedRevMsg(msg.ID))
        {
            GameManager.NetMgr.HideConnectDlg();  //收到响应环圈就关闭
        }

        if (LuaManager.SharedInstance.LuaState != null)
        {
            var L = LuaManager.SharedInstance.LuaState;
            // The traceback handler is pushed first so that PCall errors carry a stack trace. Its
            // index is kept so it can be removed afterwards.
            L.PushCSharpFunction(LuaBehaviour.Traceback);
            int trace = L.GetTop();
            L.GetGlobal("NetManager");
            if (!L.IsNil(-1))
            {
                L.GetField(-1, "OnReceiveMsg");
                L.PushNumber(msg.ID);
                L.PushLightUserData(new DatEntryInfo(msg.getData(), 4, (uint)msg.getSize()));
                L.PCall(2, 1, trace);
                bool ignore = L.ToBoolean(-1);
                // Pops the call result and the NetManager table, leaving the traceback for the
                // Remove below.
                L.Pop(1 + 1);
                L.Remove(trace);
                if (ignore)
                {
                    return true;
                }
            }
            else
            {
                // Pops the nil global and the traceback.
                L.Pop(1 + 1);
            }
        }
        else
        {
            UnityEngine.Debug.LogError("LuaManager not started");
        }

        return base.parseMessage(msg, isLoginProto);
    }

    public void SetConnectionListener(ConnectionListener value)
    {
        mListener = value;
    }

    /// <summary>
    /// The listener is told before cached messages are flushed.
    /// </summary>
    protected override void HandleConnected()
    {
        if (mListener != null)
        {
            mListener.OnEvent(mGroupId, ConnectionEvent.Connected);
        }

        // We ignore tcp signal while session is idle.
        IgnoreSocketSignal();

        // Send message cached/cascaded.
        SendMsgCache();
    }

    protected override void HandleConnectFailed()
    {
        if (mListener != null)
        {
            mListener.OnEvent(mGroupId, ConnectionEvent.ConnectFailed);
        }
        FileLogDebug.WriteLog(
            FLTEnum.NetLog, "NetSessiNetSessionC::onConnFailed");
    }

    /// <summary>
    /// Receipts are moved back in front of the pending queue so they go out again on the next
    /// connect.
    /// </summary>
    protected override void HandleDisconnected()
    {
        if (mListener != null)
        {
            mListener.OnEvent(mGroupId, ConnectionEvent.Disconnected);
        }

        RequeueReciept();
    }

    public virtual void NetUpdate()
    {
        SessionCRun();

        if (getLinkState() == LINK_STATE.LS_CLOSED)
        {

        }
        else if (getError() == SessionError_Enum.ERROR_PINGTIMEOUT)
        {
            FileLogDebug.WriteLog(
                FLTEnum.NetLog,
                "parseMessage:SessionError.ERROR_PINGTIMEOUT");
        }
    }

    /**
     * Send messages to the server and handle possible message loss when connection
     * got interrupted.
     */
    public virtual void SendNetMsg(ProtocolBase pkt)
    {
        MsgHolder pendingMsg = new MsgHolder(pkt);

        if (getLinkState() == LINK_STATE.LS_CONNECTED)
            DoSendMsg(pendingMsg);
        else
            DoQueueMsg(pendingMsg);
    }

    public virtual void InsertNetMsg(ProtocolBase pkt)
    {
        // Placed at the front, so this packet is sent before messages queued earlier on the next
        // flush.
        mMessageQueue.AddFirst(new MsgHolder(pkt));       
    }

    public int MessageQueueLength
    {
        get
        {
            return mMessageQueue.Count;
        }
    }

    public void ClearMsgCache()
    {
        mMessageQueue.Clear();
        mRecieptQueue.Clear();
    }

    protected void IgnoreSocketSignal()
    {
        IntPtr h = NativeSocketHandle;
        int n = h.ToInt32();
    }

    /// <summary>
    /// For tracked requests the spinner is shown before the packet is sent.
    /// </summary>
    protected void DoSendMsg(MsgHolder holder)
    {
        NetMsg msg = holder.ToNetMsg();

        if (CheckIsReqNeedRevMsg(msg.ID))
        {
            GameManager.NetMgr.ShowConnectDlg();  //请求发出后打开转圈圈
        }

        sendMessage(msg);
    }

    protected void DoQueueMsg(MsgHolder holder)
    {
        mMessageQueue.AddLast(holder);
    }

    /// <summary>
    /// Sends in queue order and then empties the queue. Null entries are skipped.
    /// </summary>
    protected virtual void SendMsgCache(bool isReconnect = false)
    { 
        var msgIter = mMessageQueue.GetEnumerator();

        while (msgIter.MoveNext())
        {
            if (msgIter.Current != null)
                DoSendMsg(msgIter.Current);
        }

        mMessageQueue.Clear();
    }

    /**
     * Reconstruct the cache queue when we are not performing a reconnect operation.
     */
    protected virtual void RequeueReciept()
    {
        var msgIter = mRecieptQueue.Last;

        while (msgIter != null)
        {
            mMessageQueue.AddFirst(msgIter.Value);
            msgIter = msgIter.Previous;
        }

        mRecieptQueue.Clear();
    }
}
