/*
 * Carries an ErrorType code followed by a WORD heroIndex, which is present only when the code's
 * value is 0. WriteToMsg and ReadFromMsg apply the same test, so both sides agree on the layout,
 * and the read object is then passed to CommandFactory.
 */
namespace inch.dramevo
{
    public class P_ZC_EvolveHero_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 194;

        public ErrorType code = new ErrorType();

        public WORD heroIndex = new WORD();

        public P_ZC_EvolveHero_Ack() : base(194, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
            if (0 == code.GetValue())
            {
                msg.Write<WORD>(heroIndex);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<ErrorType>(ref code);
            // For a nonzero code, heroIndex is skipped and keeps whatever value this instance
            // already held.
            if (0 == code.GetValue())
            {
                msg.Read<WORD>(ref heroIndex);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        /// <summary>
        /// heroIndex is copied even when code is nonzero.
        /// </summary>
        public P_ZC_EvolveHero_Ack DeepClone()
        {
            P_ZC_EvolveHero_Ack clone = new P_ZC_EvolveHero_Ack();
            clone.code = code.DeepClone();
            clone.heroIndex = heroIndex.DeepClone();
            return clone;
        }
    }
}
