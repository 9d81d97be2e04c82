/*
 * Sends and receives one DWORD instID. ReadFromMsg stops with false if the base read fails;
 * otherwise it fills instID and passes this object to CommandFactory's UpdateProcessCmd. DeepClone
 * produces a new instance whose instID comes from the field's own DeepClone.
 */
namespace inch.dramevo
{
    public class P_CZ_CompleteUpgradeBuilding_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 210;

        public DWORD instID = new DWORD();

        public P_CZ_CompleteUpgradeBuilding_Req() : base(210, false)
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

        public P_CZ_CompleteUpgradeBuilding_Req DeepClone()
        {
            P_CZ_CompleteUpgradeBuilding_Req clone = new P_CZ_CompleteUpgradeBuilding_Req();
            clone.instID = instID.DeepClone();
            return clone;
        }
    }
}
