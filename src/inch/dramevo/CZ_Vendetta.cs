/*
 * Defines four protocol messages in two shapes: two carry a single mailID DWORD (ids 0xa2 and
 * 0x23f) and two carry a single ErrorType code (ids 0xed and 0x23e). Each class reads its one
 * field only after ProtocolBase.ReadFromMsg succeeds, then passes itself to
 * CommandFactory.getInstance().UpdateProcessCmd, and writes that same field in WriteToMsg.
 * DeepClone builds a new instance and replaces the constructor's default field with that field's
 * own DeepClone.
 */
namespace inch.dramevo
{
    public class P_CZ_EnterVendetta_Req : ProtocolBase
    {
        /// <summary>
        /// Passes 0xa2, the same value as PROTO_ID, as this message's protocol id.
        /// </summary>
        public P_CZ_EnterVendetta_Req() : base(0xa2, false)
        {
            this.mailID = new DWORD();
        }

        public P_CZ_EnterVendetta_Req DeepClone()
        {
            return new P_CZ_EnterVendetta_Req { 
                mailID = this.mailID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // On a failed base read, mailID is not read and the factory is not notified.
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.mailID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.mailID);
        }

        public DWORD mailID;

        public const ushort PROTO_ID = 0xa2;
    }

    public class P_ZC_EnterVendetta_Ack : ProtocolBase
    {
        public P_ZC_EnterVendetta_Ack() : base(0xed, false)
        {
            this.code = new ErrorType();
        }

        public P_ZC_EnterVendetta_Ack DeepClone()
        {
            // Copies only the code, the one field this message has.
            return new P_ZC_EnterVendetta_Ack { code = this.code.DeepClone() };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
        }

        public ErrorType code;

        public const ushort PROTO_ID = 0xed;
    }

    public class P_CZ_FinishVendetta_Req : ProtocolBase
    {
        /// <summary>
        /// The same value as PROTO_ID, 0x23f, identifies this message to ProtocolBase.
        /// </summary>
        public P_CZ_FinishVendetta_Req() : base(0x23f, false)
        {
            this.mailID = new DWORD();
        }

        public P_CZ_FinishVendetta_Req DeepClone()
        {
            return new P_CZ_FinishVendetta_Req { 
                mailID = this.mailID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The mailID is the only body field, so the message is complete once it is read and
            // can be dispatched.
            msg.Read<DWORD>(ref this.mailID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.mailID);
        }

        public DWORD mailID;

        public const ushort PROTO_ID = 0x23f;
    }

    public class P_ZC_FinishVendetta_Ack : ProtocolBase
    {
        public P_ZC_FinishVendetta_Ack() : base(0x23e, false)
        {
            this.code = new ErrorType();
        }

        public P_ZC_FinishVendetta_Ack DeepClone()
        {
            return new P_ZC_FinishVendetta_Ack { code = this.code.DeepClone() };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The ErrorType code is read as the sole field; its value is not checked here, so any
            // code is dispatched.
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
        }

        public ErrorType code;

        public const ushort PROTO_ID = 0x23e;
    }
}
