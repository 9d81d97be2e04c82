/*
 * Sends a reward-code exchange request carrying the given code string unchanged.
 */
using inch.dramevo;

namespace Message
{
    public struct Message_Gift
    {
        static public void ExchangeRewardCoding(string code)
        {
            P_CM_ExchangeRewardCoding_Req obj = new P_CM_ExchangeRewardCoding_Req();
            obj.rewardCode.SetValue(code);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
