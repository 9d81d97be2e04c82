/*
 * Carries a DWORD instID and two WORD values, oldHeroIndex and newHeroIndex, in that order in both
 * directions. ReadFromMsg requires a successful base read first and then passes the object to
 * CommandFactory, while DeepClone copies all three fields.
 */
namespace inch.dramevo
{
    public class P_CZ_CompleteHeroEvolve_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 17;

        public DWORD instID = new DWORD();

        public WORD oldHeroIndex = new WORD();

        public WORD newHeroIndex = new WORD();

        public P_CZ_CompleteHeroEvolve_Req() : base(17, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(instID);
            msg.Write<WORD>(oldHeroIndex);
            msg.Write<WORD>(newHeroIndex);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref instID);
            // The two WORD fields share a type, so swapping these lines would still read without
            // error but would exchange the old and new values.
            msg.Read<WORD>(ref oldHeroIndex);
            msg.Read<WORD>(ref newHeroIndex);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_CompleteHeroEvolve_Req DeepClone()
        {
            P_CZ_CompleteHeroEvolve_Req clone = new P_CZ_CompleteHeroEvolve_Req();
            clone.instID = instID.DeepClone();
            clone.oldHeroIndex = oldHeroIndex.DeepClone();
            clone.newHeroIndex = newHeroIndex.DeepClone();
            return clone;
        }
    }
}
