/*
 * Carries message 676, whose body is a single code value. It is written, read after the base
 * reader succeeds, and cloned through its DeepClone. A successful read then hands the instance to
 * the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 同盟领取贡献军队
    /// </summary>
    public class P_MC_TakeConfraternityContributeArmy_Ack : ProtocolBase
    {
        public P_MC_TakeConfraternityContributeArmy_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 676;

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
            // Skipped when the base read fails.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_TakeConfraternityContributeArmy_Ack DeepClone()
        {
            return new P_MC_TakeConfraternityContributeArmy_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
