/*
 * The daily-login activity: it parses one LoginReward item per day and tracks, from server
 * records, how many days have been claimed and whether the last claim was before today.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityLoginObject : ActivityObject
    {
        private int mClaimProgress;     // 领取进度
        private bool mNewDay;           // 是否可领取
        private LoginReward mActivityParam;     // 每日登录参数表

        public ActivityLoginObject(ActivityInfo info) : base(info)
        {
            mClaimProgress = 0;
            // Until a record arrives, a claim is treated as available.
            mNewDay = true;
            mActivityParam = new LoginReward(info.paramVec);
        }

        public int ClaimProgress
        {
            get { return mClaimProgress; }
        }

        public bool IsNewDay
        {
            get { return mNewDay; }
        }

        public int DayLimit
        {
            get 
            {
                // 返回累计登录到多少天
                return mActivityParam.Items.Count;
            }
        }

        /// <summary>
        /// Counts the configured days minus the days claimed, for example 7 items with 3 claimed
        /// gives 4; it goes negative if progress passes the item count.
        /// </summary>
        public int DaysLeft
        {
            get
            {
                // 返回剩余的登录天数
                return mActivityParam.Items.Count - mClaimProgress;
            }
        }

        public override IActivityParameter GetParameter()
        {
            return mActivityParam;
        }

        /// <summary>
        /// The times field gives the claim progress. The new-day flag is true when the record time
        /// is not today, so a claim made earlier today makes it false.
        /// </summary>
        public override void UpdateRecord(ActivityRecord record)
        {
            /// 领取进度
            mClaimProgress = (int)record.times.GetValue();
            /// 是否是新的一天
            mNewDay = !GameManager.TimeMgr.IsToday(record.recordTime.GetValue());
        }
    }
}
