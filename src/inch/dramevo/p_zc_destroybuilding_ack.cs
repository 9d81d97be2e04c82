/*
 * Sends one ErrorType code with no further fields. ReadFromMsg reads the code only after the base
 * read succeeds and then hands this instance to CommandFactory's UpdateProcessCmd, and otherwise
 * returns false early. DeepClone produces a new instance with a copy of the code.
 */
namespace inch.dramevo
{
    public class P_ZC_DestroyBuilding_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 120;

        public ErrorType code = new ErrorType();

        public P_ZC_DestroyBuilding_Ack() : base(120, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_DestroyBuilding_Ack DeepClone()
        {
            P_ZC_DestroyBuilding_Ack clone = new P_ZC_DestroyBuilding_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
