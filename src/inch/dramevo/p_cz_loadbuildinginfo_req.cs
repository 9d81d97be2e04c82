/*
 * Has no fields of its own, so WriteToMsg adds nothing to the NetMsg. ReadFromMsg returns false if
 * the base read fails; otherwise it passes the object to CommandFactory and returns true.
 * DeepClone returns a new empty instance.
 */
namespace inch.dramevo
{
    public class P_CZ_LoadBuildingInfo_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 179;

        public P_CZ_LoadBuildingInfo_Req() : base(179, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_LoadBuildingInfo_Req DeepClone()
        {
            P_CZ_LoadBuildingInfo_Req clone = new P_CZ_LoadBuildingInfo_Req();
            return clone;
        }
    }
}
