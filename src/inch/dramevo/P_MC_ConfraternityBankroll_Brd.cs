/*
 * Carries message 722 with one field, bankroll. WriteToMsg writes it, ReadFromMsg reads it after
 * the base reader succeeds and then hands the instance to the command factory, and DeepClone
 * copies it.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 盟会资金广播,#define MsgID MSG_ConfraternityBankroll_Brd 722
    /// </summary>
    public class P_MC_ConfraternityBankroll_Brd : ProtocolBase
    {
        public P_MC_ConfraternityBankroll_Brd() : base(PROTO_ID, false)
        {
        }

        public DWORD bankroll = new DWORD();

        public const ushort PROTO_ID = 722;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(bankroll);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Not read if the base reader failed; bankroll then keeps its previous value.
            msg.Read(ref bankroll);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_ConfraternityBankroll_Brd DeepClone()
        {
            return new P_MC_ConfraternityBankroll_Brd
            {
                bankroll = this.bankroll.DeepClone(), 
            };
        }

    }
}
