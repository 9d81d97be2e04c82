/*
 * A shared helper with one query: whether any reward is ready to claim but not yet claimed. It
 * checks daily quests, then single, total and range recharge activities, and returns true at the
 * first match.
 */
using System.Collections.Generic;
using inch.dramevo;
using JokerConfig;

namespace JokerConfig
{
    public class ActivityControlData
    {
        private static ActivityControlData mInstance = null;
        public static ActivityControlData GetInstance()
        {
            if (mInstance == null) {
                mInstance = new ActivityControlData();
            }
            return mInstance;
        }
        /// <summary>
        /// Each check pairs a completion test with a not-yet-claimed test. A quest counts when its
        /// progress is exactly 100 and its reward has not been taken. A single recharge counts when
        /// the record equals the configured count and the join count is 0. A total recharge counts
        /// when the record is at least the target and times is 0. A range counts when min ≤ record
        /// ≤ max, for example 100 ≤ 300 ≤ 500, and the join count is 0.
        /// </summary>
        public bool HaveAllAcivityRewardTaken()
        {
            QuestController questController = QuestController.GetInstance();
            QuestObjectProcess.ProgressHandler progressHandler = QuestObjectProcess.ProgressHandler.GetInstance();
            ActivityControl ac = ActivityControl.GetInstance();

            #region Quest
            // Check if Quest finished but not taken
            SortedList<ushort, QuestClientData> questClientData = questController.GetQuestList(QuestType.QT_DAILY);
            foreach (QuestClientData data in questClientData.Values)
            {
                // Only the first object of each quest is used to judge its progress.
                QuestClientObject obj = data.GetData()[0];
                bool isQuestCompleted = progressHandler.GetProcess(obj) == 100;
                bool hasQuestTaken = data.HasTakenReward();
                if (isQuestCompleted && !hasQuestTaken)
                {
                    return true;
                }
            }
            #endregion

            #region Activity

            #region AT_RECHARGE
            // Check if Activity_RechargeOnce finished but not taken
            LinkedList<ActivityObject> ll = ac.GetActivity(ActivityType.AT_RECHARGE);
            foreach (ActivityObject ao in ll)
            {
                // The cast matches the factory, which builds this class for every AT_RECHARGE
                // entry.
                ActivityRechargeOnceObject activity = (ActivityRechargeOnceObject)ao;
                ActivityParameter.RechargeOnce once = activity.GetParameter() as ActivityParameter.RechargeOnce;

                // This needs an exact match, so a record of 600 against a count of 500 counts as
                // not complete here, while the object's own reward check uses ≥.
                bool isTotalRechargeComplete = once.Item.count == (int)activity.GetRechargeRecord();
                bool hasTotalTaken = activity.GetJoinCount() >= 1;
                if (isTotalRechargeComplete && !hasTotalTaken)
                {
                    return true;
                }
            }
            #endregion

            #region AT_RECHARGETOTAL
            // Check if Activity_RechargeOnceTotal finished but not taken
            ll = ac.GetActivity(ActivityType.AT_RECHARGETOTAL);
            foreach (ActivityObject ao in ll)
            {
                ActivityRechargeTotalObject activity = (ActivityRechargeTotalObject)ao;
                ActivityParameter.RechargeTotal total = activity.GetParameter() as ActivityParameter.RechargeTotal;

                // The uint record is cast to int before it is compared with the configured target.
                int totalCount = (int)activity.GetRechargeRecord();
                int totalOnce = total.Item.count;
                bool hasTotalTaken = activity.GetTimes() >= 1;
                bool isTotalRechargeComplete = totalCount >= totalOnce;
                if (isTotalRechargeComplete && !hasTotalTaken)
                {
                    return true;
                }
            }
            #endregion

            #region AT_RECHARGERANGE
            // Check if Activity_RechargeRange finished but not taken
            ll = ac.GetActivity(ActivityType.AT_RECHARGERANGE);
            foreach (ActivityObject ao in ll)
            {
                ActivityRechargeRangeObject activity = (ActivityRechargeRangeObject)ao;
                ActivityParameter.RechargeRange range = activity.GetParameter() as ActivityParameter.RechargeRange;

                bool isRechargeComplete = range.Item.minCount <= (int)activity.GetRechargeRecord() && range.Item.maxCount >= (int)activity.GetRechargeRecord();
                bool hasTaken = activity.GetJoinCount() >= 1;
                if (isRechargeComplete && !hasTaken)
                {
                    return true;
                }
            }
            #endregion

            #endregion

            return false;
        }
    }
}
