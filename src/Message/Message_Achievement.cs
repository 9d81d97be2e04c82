/*
 * Sends achievement requests to the server. LoadAchievementInfo asks for the current achievement
 * state, and GetAchievementReward claims the reward for one achievement id.
 */
using System;
using ObraDor;
using inch.dramevo;

namespace Message
{
    /**
     * 成就
     */
    public struct Message_Achievement
    {
        /// <summary>
        /// Set to true by the achievement load handlers. LoadAchievementInfo never resets it to
        /// false.
        /// </summary>
        public static bool isAchievementInfoLoaded = false;

        #region 发送消息
        // 加载成就
        public static void LoadAchievementInfo()
        {
            P_CZ_LoadAchievementInfo_Req req = new P_CZ_LoadAchievementInfo_Req();
            GameManager.NetMgr.SendNetMessage(req);
        }

        // 领取成就奖励
        public static void GetAchievementReward(UInt16 achId)
        {
            P_CZ_TakeAchievementReward_Req req = new P_CZ_TakeAchievementReward_Req();
            req.achievementID.SetValue(achId);
            GameManager.NetMgr.SendNetMessage(req);
        }

        #endregion
    }
}
