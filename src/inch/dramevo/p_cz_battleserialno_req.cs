/*
 * Has no fields of its own. WriteToMsg adds nothing, ReadFromMsg only checks the base read before
 * handing the object to CommandFactory, and DeepClone returns a new empty instance.
 */
namespace inch.dramevo
{
    public class P_CZ_BattleSerialNo_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 14;

        public P_CZ_BattleSerialNo_Req() : base(14, false)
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

        public P_CZ_BattleSerialNo_Req DeepClone()
        {
            P_CZ_BattleSerialNo_Req clone = new P_CZ_BattleSerialNo_Req();
            return clone;
        }
    }
}
