/*
 * Carries one ErrorType code and nothing else, so WriteToMsg and ReadFromMsg need no check on its
 * value. A failed base read returns false before the code is read, and a successful one reads it
 * and passes this object to CommandFactory. DeepClone copies the code.
 */
namespace inch.dramevo
{
    public class P_ZC_ConstructBuilding_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 107;

        public ErrorType code = new ErrorType();

        public P_ZC_ConstructBuilding_Ack() : base(107, false)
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

        public P_ZC_ConstructBuilding_Ack DeepClone()
        {
            P_ZC_ConstructBuilding_Ack clone = new P_ZC_ConstructBuilding_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
