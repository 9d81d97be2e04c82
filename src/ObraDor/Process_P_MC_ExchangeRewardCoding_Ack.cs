/*
 * Turns the server's answer to a reward-code exchange into an on-screen message chosen by the
 * result code, and changes no stored state.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_MC_ExchangeRewardCoding_Ack : Process_Base
    {
        public Process_P_MC_ExchangeRewardCoding_Ack()
            : base(769, false)
        {
            new P_MC_ExchangeRewardCoding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_ExchangeRewardCoding_Ack message = (P_MC_ExchangeRewardCoding_Ack)NetMsg;
            // Zero shows hint text 9018 and code 113 shows the SameGiftCantGetTwice warning. Every
            // other nonzero code falls through to GiftKeyError, and each message is shown with
            // duration 2f.
            if (message.code.GetValue() == 0)
            {
                GameManager._GMgr.Show_ScreenMessage_Hint(9018,2f);
            }
            else if (message.code.GetValue() == 113)
            {
                GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.SameGiftCantGetTwice,2f);
            }
            else
            {
                GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.GiftKeyError,2f);
            }
        }
    }
}
