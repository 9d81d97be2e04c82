/*
 * Carries message 710 with one ConfraternitySecretRuins value, the same type as the elements
 * listed in message 707. The value is written whole, read after the base reader succeeds, and
 * cloned through its DeepClone. A successful read then passes the instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 秘境信息广播 #define MsgID MSG_ConfraternitySecretRuins_Brd 710
    /// </summary>
    public class P_MC_ConfraternitySecretRuins_Brd : ProtocolBase
    {
        public P_MC_ConfraternitySecretRuins_Brd() : base(PROTO_ID, false)
        {
        }

        public ConfraternitySecretRuins info = new ConfraternitySecretRuins();

        public const ushort PROTO_ID = 710;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(info);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Passed by ref, so the reader may replace the object held in info.
            msg.Read(ref info);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ConfraternitySecretRuins_Brd DeepClone()
        {
            return new P_MC_ConfraternitySecretRuins_Brd
            {
                info = this.info.DeepClone(), 
            };
        }

    }
}
