/*
 * Carries message 706 with a code and a total. The total is present on the wire only when code is
 * 0, and WriteToMsg and ReadFromMsg both apply that same test. A successful read then hands the
 * instance to the command factory.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 同盟秘境列表 #define MsgID MSG_ListConfraternitySecretRuins_Ack 706
    /// </summary>
    public class P_MC_ListConfraternitySecretRuins_Ack : ProtocolBase
    {
        public P_MC_ListConfraternitySecretRuins_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public WORD total = new WORD();

        public const ushort PROTO_ID = 706;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(code);
            // With a nonzero code only the code is written and total is left off the wire.
            if (code.GetValue() == 0)
            {
                msg.Write(total);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read(ref code);
            // With a nonzero code total is not read and keeps whatever value this instance held
            // before.
            if (code.GetValue() == 0)
            {
                msg.Read(ref total);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ListConfraternitySecretRuins_Ack DeepClone()
        {
            // The clone copies total whatever the code, even though a nonzero code keeps total
            // from being serialized.
            return new P_MC_ListConfraternitySecretRuins_Ack
            {
                code = this.code.DeepClone(), 
                total = this.total.DeepClone(), 
            };
        }

    }
}
