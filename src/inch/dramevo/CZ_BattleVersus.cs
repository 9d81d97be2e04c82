/*
 * Defines two protocol messages: one sends a defenderID DWORD followed by a CloneChar BYTE, the
 * other sends only an ErrorType code. Both read their fields in declaration order after the base
 * read, then call UpdateProcessCmd on the CommandFactory singleton.
 */
namespace inch.dramevo
{
    public class P_CZ_EnterVersus_Req : ProtocolBase
    {
        public P_CZ_EnterVersus_Req() : base(8, false)
        {
            this.defenderID = new DWORD();
            this.CloneChar = new BYTE();
        }

        public P_CZ_EnterVersus_Req DeepClone()
        {
            return new P_CZ_EnterVersus_Req { 
                defenderID = this.defenderID.DeepClone(), 
                CloneChar = this.CloneChar.DeepClone()
            };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // defenderID is read before CloneChar, and WriteToMsg writes them in that same order;
            // swapping either side alone would misalign the byte stream.
            msg.Read<DWORD>(ref this.defenderID);
            msg.Read<BYTE>(ref this.CloneChar);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(this.defenderID);
            msg.Write<BYTE>(this.CloneChar);
        }

        public DWORD defenderID;

        public BYTE CloneChar;

        public const ushort PROTO_ID = 8;
    }

    public class P_ZC_EnterVersus_Ack : ProtocolBase
    {
        public P_ZC_EnterVersus_Ack() : base(0xa4, false)
        {
            this.code = new ErrorType();
        }

        public P_ZC_EnterVersus_Ack DeepClone()
        {
            // Builds a new instance and replaces the code made by its constructor with
            // code.DeepClone().
            return new P_ZC_EnterVersus_Ack { code = this.code.DeepClone() };
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // The ErrorType code is the only field, so nothing more is read after it.
            msg.Read<ErrorType>(ref this.code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(this.code);
        }

        public ErrorType code;

        public const ushort PROTO_ID = 0xa4;
    }
}
