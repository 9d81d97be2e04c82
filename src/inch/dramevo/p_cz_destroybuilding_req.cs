/*
 * Carries one DWORD instID as its entire payload. WriteToMsg writes just that field, and
 * ReadFromMsg reads it only after the base read succeeds and then passes the object to
 * CommandFactory's UpdateProcessCmd. DeepClone copies it into a new instance.
 */
namespace inch.dramevo
{
    public class P_CZ_DestroyBuilding_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 118;

        public DWORD instID = new DWORD();

        public P_CZ_DestroyBuilding_Req() : base(118, false)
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

        public P_CZ_DestroyBuilding_Req DeepClone()
        {
            P_CZ_DestroyBuilding_Req clone = new P_CZ_DestroyBuilding_Req();
            clone.instID = instID.DeepClone();
            return clone;
        }
    }
}
