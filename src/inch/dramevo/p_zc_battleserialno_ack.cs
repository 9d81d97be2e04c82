/*
 * Carries one DWORD serialNo, and WriteToMsg writes only that field. ReadFromMsg reads it after
 * the base read succeeds, or returns false without reading it when the base read fails, then
 * passes the object to CommandFactory's UpdateProcessCmd. DeepClone copies the field into a new
 * instance.
 */
namespace inch.dramevo
{
    public class P_ZC_BattleSerialNo_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 117;

        public DWORD serialNo = new DWORD();

        public P_ZC_BattleSerialNo_Ack() : base(117, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<DWORD>(serialNo);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<DWORD>(ref serialNo);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_BattleSerialNo_Ack DeepClone()
        {
            P_ZC_BattleSerialNo_Ack clone = new P_ZC_BattleSerialNo_Ack();
            clone.serialNo = serialNo.DeepClone();
            return clone;
        }
    }
}
