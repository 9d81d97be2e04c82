/*
 * Answers server pings and records the server's protocol version. Each request handler sends the
 * single static ack object held by its matching Ack handler, creating it if that handler has not
 * been constructed yet. The _CL pair registers the same protocol ids under the login group and
 * sends with an extra true argument. The version notification stores the server value in NetMgr
 * and warns when it differs from GameNetMgr.PROTOCOL_VERSION.
 */
using inch.dramevo;
using Message;

namespace ObraDor
{
    /// <summary>
    /// 处理客户端发来的Ping请求
    /// </summary>
    public class Process_P_CG_Ping_Req : Process_Base
    {
        public Process_P_CG_Ping_Req()
            : base(Proto_P_CG.Proto_P_CG_PING_REQ)
        {
            new P_CG_Ping_Req();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // The same ack object is reused for every ping, so it is created only once, by
            // whichever of this handler and the Ack constructor runs first.
            if (null == Process_P_GC_Ping_Ack.MsgInstance)
            {
                Process_P_GC_Ping_Ack.MsgInstance = new P_GC_Ping_Ack();
            }

            GameManager.NetMgr.SendNetMessage(Process_P_GC_Ping_Ack.MsgInstance);
            MyDebug.FmLog("Process_Login.P_CG_Ping_Req====>");
        }
    }

    public class Process_P_GC_Ping_Ack : Process_Base
    {
        public Process_P_GC_Ping_Ack()
            : base(Proto_P_MC.Proto_P_GC_PING_ACK)
        {
            if (null == MsgInstance)
            {
                MsgInstance = new P_GC_Ping_Ack();
            }
        }

        public static P_GC_Ping_Ack MsgInstance;

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            MyDebug.FmLog("Process_Login.P_GC_Ping_Ack====>");
        }
    }

    public class Process_P_CG_Ping_Req_CL : Process_Base
    {
        public Process_P_CG_Ping_Req_CL()
            : base(Proto_P_CG.Proto_P_CG_PING_REQ, true)
        {
            new P_CG_Ping_Req_CL();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            if (null == Process_P_GC_Ping_Ack_CL.MsgInstance)
            {
                Process_P_GC_Ping_Ack_CL.MsgInstance = new P_GC_Ping_Ack_CL();
            }

            GameManager.NetMgr.SendNetMessage(Process_P_GC_Ping_Ack_CL.MsgInstance, true);
            MyDebug.FmLog("Process_Login.P_CG_Ping_Req_CL====>");
        }
    }

    public class Process_P_GC_Ping_Ack_CL : Process_Base
    {
        public Process_P_GC_Ping_Ack_CL()
            : base(Proto_P_MC.Proto_P_GC_PING_ACK, true)
        {
            if (null == MsgInstance)
            {
                MsgInstance = new P_GC_Ping_Ack_CL();
            }
        }

        public static P_GC_Ping_Ack_CL MsgInstance;

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            MyDebug.FmLog("Process_Login.P_GC_Ping_Ack_CL====>");
        }
    }

    public class Process_P_PROTOCOL_VERSION_NTF : Process_Base
    {
        public Process_P_PROTOCOL_VERSION_NTF() :
            base(Proto_P_MC.Proto_P_PROTOCOL_VERSION_NTF)
        {
            new P_PROTOCOL_VERSION_NTF();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_PROTOCOL_VERSION_NTF msg = NetMsg as P_PROTOCOL_VERSION_NTF;
            // The server version is stored whether or not it matches.
            GameManager.NetMgr.SeverProVersion = msg.ProVersion.GetValue();

            // 如果协议版本不一致, 输出警告
            if (msg.ProVersion.GetValue() != GameNetMgr.PROTOCOL_VERSION)
            {
                MyDebug.FmLogW("Server version[{0}] != Client version[{1}]", msg.ProVersion.GetValue(), GameNetMgr.PROTOCOL_VERSION);
            }

            // This line is logged on every notification, whether the versions match or not.
            MyDebug.FmLogW("Process_Login.Process_P_PROTOCOL_VERSION_NTF====>sv:{0},cv:{1}",
                msg.ProVersion.GetValue(), GameNetMgr.PROTOCOL_VERSION);
        }
    }
}
