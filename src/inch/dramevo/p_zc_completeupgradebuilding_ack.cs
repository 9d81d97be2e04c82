/*
 * Holds a single ErrorType code as its whole payload, so the message has the same layout whatever
 * the code's value. The code is read only after a successful base read, after which this object
 * goes to CommandFactory's UpdateProcessCmd. DeepClone copies the code into a new instance.
 */
namespace inch.dramevo
{
    public class P_ZC_CompleteUpgradeBuilding_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 18;

        public ErrorType code = new ErrorType();

        public P_ZC_CompleteUpgradeBuilding_Ack() : base(18, false)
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

        public P_ZC_CompleteUpgradeBuilding_Ack DeepClone()
        {
            P_ZC_CompleteUpgradeBuilding_Ack clone = new P_ZC_CompleteUpgradeBuilding_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
