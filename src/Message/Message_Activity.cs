/*
 * Sends activity, month-card and recharge-info requests to the server. Each method creates a fresh
 * request object, copies its arguments into the request's fields with SetValue and passes it to
 * GameManager.NetMgr.SendNetMessage with both flags false. No method waits for or reads a reply,
 * and none of them reads or writes DrawLotterysActivityId, which starts at -1.
 */
using inch.dramevo;

namespace Message
{
    public struct Message_Activity
    {
        static public int DrawLotterysActivityId = -1;

        static public void JoinActivity(ushort activityID, ushort customID)
        {
            P_CZ_JoinActivity_Req obj = new P_CZ_JoinActivity_Req();
            obj.aitivityID.SetValue(activityID);
            obj.customID.SetValue(customID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void CheckActivityVer(string md5Str)
        {
            P_CG_CheckActivityVersion_Req obj = new P_CG_CheckActivityVersion_Req();
            // The md5 string is sent as given; no hashing happens here.
            obj.md5.SetValue(md5Str);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void LoadMonthCard()
        {
            P_CZ_LoadMonthCard_Req obj = new P_CZ_LoadMonthCard_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void BuyMonthCard(byte monthCardID)
        {
            P_CZ_BuyMonthCard_Req obj = new P_CZ_BuyMonthCard_Req();
            // Buying a card and taking its reward both identify the card by the same byte id.
            obj.id.SetValue(monthCardID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void TakeMonthCardReward(byte monthCardID)
        {
            P_CZ_TakeMonthCardAward_Req obj = new P_CZ_TakeMonthCardAward_Req();
            obj.id.SetValue(monthCardID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryTodayRechargeInfo()
        {
            P_CZ_TodayChargeInfo_Req obj = new P_CZ_TodayChargeInfo_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
