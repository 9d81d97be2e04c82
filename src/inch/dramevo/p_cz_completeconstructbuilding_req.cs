/*
 * Holds one DWORD instID, which is the whole payload. Reading happens only after the base class
 * read reports success, and only then is this object handed to CommandFactory; a failed base read
 * returns false and leaves instID untouched. DeepClone copies the field into a new instance.
 */
namespace inch.dramevo
{
    public class P_CZ_CompleteConstructBuilding_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 239;

        public DWORD instID = new DWORD();

        public P_CZ_CompleteConstructBuilding_Req() : base(239, false)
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

        public P_CZ_CompleteConstructBuilding_Req DeepClone()
        {
            P_CZ_CompleteConstructBuilding_Req clone = new P_CZ_CompleteConstructBuilding_Req();
            clone.instID = instID.DeepClone();
            return clone;
        }
    }
}
