/*
 * Carries a DWORD instID and a WORD heroIndex. WriteToMsg puts them into a NetMsg in that order,
 * and ReadFromMsg takes them back in the same order once the base class read succeeds, then passes
 * the filled object to CommandFactory's UpdateProcessCmd. DeepClone copies both fields into a new
 * instance.
 */
namespace inch.dramevo
{
    public class P_CZ_CompleteHeroConstruct_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 146;

        public DWORD instID = new DWORD();

        public WORD heroIndex = new WORD();

        public P_CZ_CompleteHeroConstruct_Req() : base(146, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(instID);
            msg.Write<WORD>(heroIndex);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref instID);
            msg.Read<WORD>(ref heroIndex);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_CompleteHeroConstruct_Req DeepClone()
        {
            P_CZ_CompleteHeroConstruct_Req clone = new P_CZ_CompleteHeroConstruct_Req();
            clone.instID = instID.DeepClone();
            clone.heroIndex = heroIndex.DeepClone();
            return clone;
        }
    }
}
