/*
 * Serializes instID and then heroIndex into a NetMsg, and ReadFromMsg must consume them in that
 * same order. If the base read fails, ReadFromMsg returns false without touching either field.
 * After a full read the object is handed to CommandFactory's UpdateProcessCmd, and DeepClone
 * copies each field through its own DeepClone.
 */
namespace inch.dramevo
{
    public class P_CZ_EvolveHero_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 137;

        public DWORD instID = new DWORD();

        public WORD heroIndex = new WORD();

        public P_CZ_EvolveHero_Req() : base(137, false)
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

        public P_CZ_EvolveHero_Req DeepClone()
        {
            P_CZ_EvolveHero_Req clone = new P_CZ_EvolveHero_Req();
            clone.instID = instID.DeepClone();
            clone.heroIndex = heroIndex.DeepClone();
            return clone;
        }
    }
}
