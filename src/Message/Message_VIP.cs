/*
 * Sends VIP present purchase, present-data load and daily present claim requests, each as a fresh
 * request object through GameManager.NetMgr. BuyVipGiftPackageCost and BuyVipPresetId start at -1
 * and are not written by these methods.
 */
using inch.dramevo;

namespace Message
{
	public struct Message_VIP
	{
        static public int BuyVipGiftPackageCost = -1;
        static public int BuyVipPresetId = -1;

        static public void BuyVipGiftPackage(uint rewardId)
        {
            P_CZ_BuyVipPresent_Req obj = new P_CZ_BuyVipPresent_Req();
            obj.presentID.SetValue(rewardId);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void LoadVipPresentData()
        {
            P_CZ_LoadVipPresentData_Req obj = new P_CZ_LoadVipPresentData_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void TakeDailyVipPresent()
        {
            P_CZ_takeDailyVipPresent_Req obj = new P_CZ_takeDailyVipPresent_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
