/*
 * Defines two network message classes whose protocol ids go to ProtocolBase and are repeated in
 * PROTO_ID. One carries an id, a TIME_SEC time and a TaskParam; the other carries an id and an
 * ErrorType code. Each one decodes its fields from a NetMsg only after the base read succeeds,
 * then hands itself to the CommandFactory singleton via UpdateProcessCmd. WriteToMsg emits the
 * same fields in the same order, and DeepClone rebuilds every field through that field's own
 * DeepClone.
 */
namespace inch.dramevo
{
    public class P_CZ_ExcuteTask_Req : ProtocolBase
    {
        public P_CZ_ExcuteTask_Req() : base(0x13b, false)
        {
            this.id = new DWORD();
            this.time = new TIME_SEC();
            this.param = new TaskParam();
        }

        public P_CZ_ExcuteTask_Req DeepClone()
        {
            return new P_CZ_ExcuteTask_Req { 
                id = this.id.DeepClone(), 
                time = this.time.DeepClone(), 
                param = this.param.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // If the base read fails, no fields are read and UpdateProcessCmd is not called, so a
            // failed message never reaches the command factory.
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.id);
            msg.Read<TIME_SEC>(ref this.time);
            msg.Read<TaskParam>(ref this.param);
            // Dispatch happens only after all three fields are filled, so the handler receives a
            // complete message.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<TIME_SEC>(this.time);
            msg.Write<TaskParam>(this.param);
        }

        public DWORD id;

        public TIME_SEC time;

        public TaskParam param;

        public const ushort PROTO_ID = 0x13b;
    }

    public class P_ZC_ExcuteTask_Ack : ProtocolBase
    {
        public P_ZC_ExcuteTask_Ack() : base(0x13a, false)
        {
            this.id = new DWORD();
            this.code = new ErrorType();
        }

        public P_ZC_ExcuteTask_Ack DeepClone()
        {
            return new P_ZC_ExcuteTask_Ack { 
                id = this.id.DeepClone(), 
                code = this.code.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.id);
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.id);
            msg.Write<ErrorType>(this.code);
        }

        public DWORD id;

        public ErrorType code;

        public const ushort PROTO_ID = 0x13a;
    }
}
