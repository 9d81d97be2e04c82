/*
 * Carries message 712, whose body is a single code value. WriteToMsg writes it, ReadFromMsg reads
 * it after a successful base read and then hands the instance to the command factory, and
 * DeepClone copies it.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 占领秘境 #define MsgID MSG_EnterConfraternitySecretRuins_Ack 712
    /// </summary>
    public class P_ZC_EnterConfraternitySecretRuins_Ack : ProtocolBase
    {
        public P_ZC_EnterConfraternitySecretRuins_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 712;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(code);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Not reached if the base reader returned false.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_EnterConfraternitySecretRuins_Ack DeepClone()
        {
            return new P_ZC_EnterConfraternitySecretRuins_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
