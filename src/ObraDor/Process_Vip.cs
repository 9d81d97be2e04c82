/*
 * Handles VIP messages: buying a VIP present, loading present data at start-up, the daily present
 * acknowledgement, and the VIP level-up notice. The purchase handler relies on the present id and
 * diamond cost that Message_VIP stored statically when the request was sent. The load handler
 * decides whether to request the daily present by comparing calendar dates and VIP levels, then
 * records every present already bought.
 */
using inch.dramevo;
using ObraDor;
using Message;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_BuyVipPresent_Ack : Process_Base
    {
        public Process_P_ZC_BuyVipPresent_Ack()
            : base((ushort)757, false)
        {
            new inch.dramevo.P_ZC_BuyVipPresent_Ack();

        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyVipPresent_Ack ack = (P_ZC_BuyVipPresent_Ack)NetMsg;
            if ((Proto_Error_Enum)ack.code.GetValue() == Proto_Error_Enum.Error_OK)
            {

                // The order is: notify the UI with the stored present id, deduct the stored
                // diamond cost, then record the present as bought.
                HomelandUIMnger.BroadCast("OnBuyVipPresentAck", Message_VIP.BuyVipPresetId);
                GameManager.UserInfoMgr.DiamondSpendNoCheck(Message_VIP.BuyVipGiftPackageCost,true);
                GameManager.UserInfoMgr.AddBuyVipPresent((uint)Message_VIP.BuyVipPresetId);
                
            }
            // Both pending values are reset to -1 whatever the result, so a failed purchase also
            // clears them and each new request must set them again.
            Message_VIP.BuyVipGiftPackageCost = -1;
            Message_VIP.BuyVipPresetId = -1;

        }
    }


    public class Process_P_ZC_LoadVipPresentData_Ack : Process_Base
    {
        public Process_P_ZC_LoadVipPresentData_Ack()
            : base((ushort)762, false)
        {
            new inch.dramevo.P_ZC_LoadVipPresentData_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadVipPresentData_Ack ack = (P_ZC_LoadVipPresentData_Ack)NetMsg;
            if ((Proto_Error_Enum)ack.code.GetValue() == Proto_Error_Enum.Error_OK)
            {
                //判断时间
                System.Int64 t = ack.dailyPresent.updateTime.GetValue()+62135596800L;
                t = GameManager.TimeMgr.CovertTime2Local(t);
                System.DateTime d_recived = new System.DateTime(t * System.TimeSpan.TicksPerSecond);
                t = GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO();
                System.DateTime now = new System.DateTime(t * System.TimeSpan.TicksPerSecond);

                // Only the calendar dates are compared. If the present was last updated on another
                // day, the daily present is requested.
                if (d_recived.Date != now.Date)
                {
                    Message.Message_VIP.TakeDailyVipPresent();
                }
                else
                {
                    // On the same day the present is requested again only if the VIP level has
                    // risen since then: a stored vipLevle of 3 and a current VipLevel of 5
                    // triggers a request.
                    if (GameManager.UserInfoMgr.VipLevel > ack.dailyPresent.vipLevle.GetValue())
                    {
                        Message.Message_VIP.TakeDailyVipPresent();
                    }
                }

                //已经购买的
                foreach (var p in ack.vecPresent)
                {
                    // Each present id is cast to uint and recorded, and this happens whether or
                    // not the daily present was requested above.
                    GameManager.UserInfoMgr.AddBuyVipPresent((uint)p.presentID.GetValue());
                }
            }
        }
    }
    public class Process_P_ZC_takeDailyVipPresent_Ack : Process_Base
    {
        public Process_P_ZC_takeDailyVipPresent_Ack()
            : base((ushort)773, false)
        {
            new inch.dramevo.P_ZC_takeDailyVipPresent_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_takeDailyVipPresent_Ack ack = (P_ZC_takeDailyVipPresent_Ack)NetMsg;
            if ((Proto_Error_Enum)ack.code.GetValue() == Proto_Error_Enum.Error_OK)
            {
            }
        }
    }
    /// <summary>
    /// VIP等级提升的时候，服务器主动发给客户端而已
    /// </summary>
    public class Process_P_ZC_VIPLevelUp_Ntf : Process_Base
    {
        public Process_P_ZC_VIPLevelUp_Ntf()
            : base((ushort)559, false)
        {
            new inch.dramevo.P_ZC_VIPLevelUp_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_VIPLevelUp_Ntf ack = (P_ZC_VIPLevelUp_Ntf)NetMsg;
            // VipLevel is set before the broadcast, so any listener that reads it sees the new
            // level.
            GameManager.UserInfoMgr.VipLevel = ack.vipLevel.GetValue();
            HomelandUIMnger.BroadCast("ShowVipLevel");
        }
    }
}
