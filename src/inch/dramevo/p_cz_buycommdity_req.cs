/*
 * Carries a single DWORD commdityID. WriteToMsg writes it alone. ReadFromMsg returns false without
 * reading it when the base read fails, and otherwise reads it and passes the filled object to
 * CommandFactory's UpdateProcessCmd. DeepClone copies it into a new instance.
 */
namespace inch.dramevo
{
    public class P_CZ_BuyCommdity_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 333;

        public DWORD commdityID = new DWORD();

        public P_CZ_BuyCommdity_Req() : base(333, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(commdityID);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref commdityID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_BuyCommdity_Req DeepClone()
        {
            P_CZ_BuyCommdity_Req clone = new P_CZ_BuyCommdity_Req();
            clone.commdityID = commdityID.DeepClone();
            return clone;
        }
    }
}
