/*
 * Carries only an ErrorType code, written and read without any condition because no other field
 * depends on it. ReadFromMsg returns false and skips the code when the base read fails; otherwise
 * it reads the code and passes the object to CommandFactory. DeepClone copies the code.
 */
namespace inch.dramevo
{
    public class P_ZC_CompleteConstructBuilding_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 208;

        public ErrorType code = new ErrorType();

        public P_ZC_CompleteConstructBuilding_Ack() : base(208, false)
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

        public P_ZC_CompleteConstructBuilding_Ack DeepClone()
        {
            P_ZC_CompleteConstructBuilding_Ack clone = new P_ZC_CompleteConstructBuilding_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
