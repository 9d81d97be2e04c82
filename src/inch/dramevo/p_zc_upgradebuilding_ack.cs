/*
 * Carries only an ErrorType code, written and read unconditionally because nothing else follows
 * it. ReadFromMsg returns false without reading the code when the base read fails; otherwise it
 * reads it and passes this object to CommandFactory's UpdateProcessCmd. DeepClone copies the code.
 */
namespace inch.dramevo
{
    public class P_ZC_UpgradeBuilding_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 132;

        public ErrorType code = new ErrorType();

        public P_ZC_UpgradeBuilding_Ack() : base(132, false)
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

        public P_ZC_UpgradeBuilding_Ack DeepClone()
        {
            P_ZC_UpgradeBuilding_Ack clone = new P_ZC_UpgradeBuilding_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
