/*
 * Carries a DWORD serialNo followed by a BattleRecord, written and read in that fixed order. The
 * object is passed to CommandFactory after a successful read, and DeepClone copies both fields
 * through their own DeepClone methods.
 */
namespace inch.dramevo
{
    public class P_CZ_BattleRecord_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 250;

        public DWORD serialNo = new DWORD();

        public BattleRecord record = new BattleRecord();

        public P_CZ_BattleRecord_Ntf() : base(250, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(serialNo);
            msg.Write<BattleRecord>(record);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref serialNo);
            // The record's own layout is left to the generic Read<BattleRecord>, and this class
            // fixes only that the record comes after serialNo.
            msg.Read<BattleRecord>(ref record);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_BattleRecord_Ntf DeepClone()
        {
            P_CZ_BattleRecord_Ntf clone = new P_CZ_BattleRecord_Ntf();
            clone.serialNo = serialNo.DeepClone();
            clone.record = record.DeepClone();
            return clone;
        }
    }
}
