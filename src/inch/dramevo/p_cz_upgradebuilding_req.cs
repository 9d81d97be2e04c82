/*
 * Carries a single DWORD instID. WriteToMsg emits it, and ReadFromMsg reads it back only once the
 * base read succeeds, then passes this object to CommandFactory's UpdateProcessCmd. DeepClone
 * returns a new instance holding a copy of the field.
 */
namespace inch.dramevo
{
    public class P_CZ_UpgradeBuilding_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 134;

        public DWORD instID = new DWORD();

        public P_CZ_UpgradeBuilding_Req() : base(134, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(instID);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref instID);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_UpgradeBuilding_Req DeepClone()
        {
            P_CZ_UpgradeBuilding_Req clone = new P_CZ_UpgradeBuilding_Req();
            clone.instID = instID.DeepClone();
            return clone;
        }
    }
}
