/*
 * Carries message 721 with a single code value. It is written directly, read after a successful
 * base read, and cloned through its DeepClone. A successful read then hands the instance to the
 * command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 盟队贡献, #define MsgID MSG_CharacterDonation_Ack 721
    /// </summary>
    public class P_ZC_CharacterDonation_Ack : ProtocolBase
    {
        public P_ZC_CharacterDonation_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 721;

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
            // Left unchanged when the base read fails.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_CharacterDonation_Ack DeepClone()
        {
            return new P_ZC_CharacterDonation_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
