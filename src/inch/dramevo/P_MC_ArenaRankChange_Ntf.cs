/*
 * Carries one DWORD rank across a NetMsg, read back only after the base read succeeds, with
 * DeepClone copying it into a fresh instance.
 */
namespace inch.dramevo
{
    public class P_MC_ArenaRankChange_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 819;

        public DWORD rank = new DWORD();

        public P_MC_ArenaRankChange_Ntf() : base(819, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(rank);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref rank);
            // Runs only after rank has been read, so the object handed to CommandFactory already
            // holds the received value.
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ArenaRankChange_Ntf DeepClone()
        {
            P_MC_ArenaRankChange_Ntf clone = new P_MC_ArenaRankChange_Ntf();
            clone.rank = rank.DeepClone();
            return clone;
        }
    }
}
