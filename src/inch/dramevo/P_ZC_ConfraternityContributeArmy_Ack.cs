/*
 * Carries message 675 with a single code value. It is written, read after the base reader
 * succeeds, and cloned through its DeepClone. A successful read then passes the instance to the
 * command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 同盟捐献军队
    /// </summary>
    public class P_ZC_ConfraternityContributeArmy_Ack : ProtocolBase
    {
        public P_ZC_ConfraternityContributeArmy_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 675;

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
            // Only read after a successful base read.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_ConfraternityContributeArmy_Ack DeepClone()
        {
            return new P_ZC_ConfraternityContributeArmy_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
