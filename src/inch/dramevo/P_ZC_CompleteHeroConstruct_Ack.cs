/*
 * Carries an ErrorType code and, only when that code's value is 0, an instID and a heroIndex.
 * Writer and reader both test the code before each of the two fields, so a nonzero code shrinks
 * the message to the code alone. DeepClone copies all three fields whatever the code.
 */
namespace inch.dramevo
{
    public class P_ZC_CompleteHeroConstruct_Ack : ProtocolBase
    {
        public const ushort PROTO_ID = 133;

        public ErrorType code = new ErrorType();

        public DWORD instID = new DWORD();

        public WORD heroIndex = new WORD();

        public P_ZC_CompleteHeroConstruct_Ack() : base(133, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ErrorType>(code);
            // The two fields follow only when code is 0, so a reader must apply the same test or
            // it would read bytes that were never written.
            if (0 == code.GetValue())
            {
                msg.Write<DWORD>(instID);
            }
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
            // With a nonzero code, instID and heroIndex are not read and keep whatever values this
            // object held before.
            if (0 == code.GetValue())
            {
                msg.Read<DWORD>(ref instID);
            }
            if (0 == code.GetValue())
            {
                msg.Read<WORD>(ref heroIndex);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_CompleteHeroConstruct_Ack DeepClone()
        {
            P_ZC_CompleteHeroConstruct_Ack clone = new P_ZC_CompleteHeroConstruct_Ack();
            clone.code = code.DeepClone();
            clone.instID = instID.DeepClone();
            clone.heroIndex = heroIndex.DeepClone();
            return clone;
        }
    }
}
