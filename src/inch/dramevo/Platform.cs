/*
 * Defines small notification messages that each carry a single field: a log record, an activation
 * time or an install time. Each class writes its field to a NetMsg and reads it back. After a
 * successful base read, ReadFromMsg passes the filled object to CommandFactory.UpdateProcessCmd.
 * DeepClone returns a new instance holding a cloned copy of that field.
 */
namespace inch.dramevo
{
    /* 上报日志通知 */
    public class P_CZ_LogData_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 293;

        public LogBaseData logBaseData = new LogBaseData();


        public P_CZ_LogData_Ntf() : base(293, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The whole log record is written as a single value.
            msg.Write((logBaseData));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref logBaseData);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LogData_Ntf DeepClone()
        {
            P_CZ_LogData_Ntf retMsg = new P_CZ_LogData_Ntf();

            retMsg.logBaseData = logBaseData.DeepClone();

            return retMsg;
        }
    }

    public class P_CZ_LogActivation_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 280;

        /* 激活时间 */
        public time_t active_time = new time_t();


        public P_CZ_LogActivation_Ntf() : base(280, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The activation time is the only payload, and ReadFromMsg reads it back in the same
            // form.
            msg.Write((active_time));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref active_time);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LogActivation_Ntf DeepClone()
        {
            P_CZ_LogActivation_Ntf retMsg = new P_CZ_LogActivation_Ntf();

            retMsg.active_time = active_time.DeepClone();

            return retMsg;
        }
    }

    public class P_CZ_LogInstall_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 824;

        /* 游戏安装时间 */
        public time_t installTime = new time_t();


        public P_CZ_LogInstall_Ntf() : base(824, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The install time is the only payload.
            msg.Write((installTime));

        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
                return false;

            msg.Read(ref installTime);


            /* 发送协议事件 */
			inch.dramevo.CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LogInstall_Ntf DeepClone()
        {
            P_CZ_LogInstall_Ntf retMsg = new P_CZ_LogInstall_Ntf();

            retMsg.installTime = installTime.DeepClone();

            return retMsg;
        }
    }
}
