/*
 * Carries a code as a plain WORD, unlike the ErrorType used by the other acknowledgements here,
 * and writes it unconditionally with nothing after it. ReadFromMsg reads it after a successful
 * base read and passes the object to CommandFactory, and DeepClone copies it.
 */
namespace inch.dramevo
{
    public class P_ZC_BuyCommdity_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 334;

        public WORD code = new WORD();

        public P_ZC_BuyCommdity_Ack() : base(334, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(code);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<WORD>(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_BuyCommdity_Ack DeepClone()
        {
            P_ZC_BuyCommdity_Ack clone = new P_ZC_BuyCommdity_Ack();
            clone.code = code.DeepClone();
            return clone;
        }
    }
}
