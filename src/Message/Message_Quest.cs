/*
 * Sends daily quest requests. LoadQuestInfo asks for the quest list, and TakeDailyQuestReward
 * claims the reward for one quest id; neither keeps state.
 */
using System;
using ObraDor;
using inch.dramevo;

namespace Message
{
    public struct Message_Quest
    {
        #region 日常任务
        public static void LoadQuestInfo()
        {
            P_CZ_LoadQuestInfo_Req req = new P_CZ_LoadQuestInfo_Req();
            GameManager.NetMgr.SendNetMessage(req);
        }
        public static void TakeDailyQuestReward(UInt16 questid)
        {
            P_CZ_TakeQuestReward_Req req = new P_CZ_TakeQuestReward_Req();
            req.questID.SetValue(questid);
            GameManager.NetMgr.SendNetMessage(req);
        }
        #endregion
    }
}
