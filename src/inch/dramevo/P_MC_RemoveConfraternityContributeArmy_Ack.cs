/*
 * Carries message 693, whose body is a single code value. It is written directly, read only after
 * the base reader succeeds, and cloned through its DeepClone. A successful read then hands the
 * instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 成功回退军队 #define MsgID MSG_RemoveConfraternityContributeArmy_Ack 693
    /// </summary>
    public class P_MC_RemoveConfraternityContributeArmy_Ack : ProtocolBase
    {
        public P_MC_RemoveConfraternityContributeArmy_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public const ushort PROTO_ID = 693;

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
            // Only reached when the base read returned true.
            msg.Read(ref code);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_RemoveConfraternityContributeArmy_Ack DeepClone()
        {
            return new P_MC_RemoveConfraternityContributeArmy_Ack
            {
                code = this.code.DeepClone(), 
            };
        }

    }
}
