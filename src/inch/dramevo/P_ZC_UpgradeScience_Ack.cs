/*
 * Carries message 726 with a single code value. It is written directly, read after the base reader
 * succeeds, and cloned through its DeepClone. A successful read then passes the instance to the
 * command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 科技升级,#define MsgID MSG_UpgradeScience_Ack 726
    /// </summary>
    public class P_ZC_UpgradeScience_Ack : ProtocolBase
    {
        public P_ZC_UpgradeScience_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 726;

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
            // Left as it was when the base read fails.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_UpgradeScience_Ack DeepClone()
        {
            return new P_ZC_UpgradeScience_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
