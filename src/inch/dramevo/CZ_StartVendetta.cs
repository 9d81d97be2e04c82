/*
 * Defines two single-field protocol messages, ids 12 and 0xfb: one carries a defenderID DWORD, the
 * other an ErrorType code. Each reads its field after the base read succeeds, passes itself to
 * CommandFactory.getInstance().UpdateProcessCmd, and writes that same single field in WriteToMsg.
 */
namespace inch.dramevo
{
    public class P_CZ_StartVendettaBattle_Req : ProtocolBase
    {
        public P_CZ_StartVendettaBattle_Req() : base(12, false)
        {
            this.defenderID = new DWORD();
        }

        public P_CZ_StartVendettaBattle_Req DeepClone()
        {
            return new P_CZ_StartVendettaBattle_Req { 
                defenderID = this.defenderID.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // A false base read returns at once, leaving defenderID as it was and skipping the
            // factory update.
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref this.defenderID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.defenderID);
        }

        public DWORD defenderID;

        public const ushort PROTO_ID = 12;
    }

    public class P_ZC_StartVendettaBattle_Ack : ProtocolBase
    {
        public P_ZC_StartVendettaBattle_Ack() : base(0xfb, false)
        {
            this.code = new ErrorType();
        }

        public P_ZC_StartVendettaBattle_Ack DeepClone()
        {
            return new P_ZC_StartVendettaBattle_Ack { code = this.code.DeepClone() };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The code is the whole body, and true is returned once it is read, whatever its
            // value.
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
        }

        public ErrorType code;

        public const ushort PROTO_ID = 0xfb;
    }
}
