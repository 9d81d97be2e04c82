/*
 * The base for every activity: it keeps a copy of the ActivityInfo, works out the open and end
 * times, and tracks whether the current time falls in an active slot. Refresh re-evaluates that
 * state and calls the open or close hook only when it changes. Subclasses supply parameters,
 * record handling and limits by overriding the virtual members.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityObject
    {
        long mOpenTime;
        long mEndTime;
        protected bool mActive;
        protected ActivityInfo mInfo;
        protected ActivityObject(ActivityInfo info)
        {
            //clone an activity data 
            mInfo = info.DeepClone();
            mOpenTime = TimeFormatter.get_time_t(mInfo.beginTime.GetValue());
            //无时间限制
            if (mInfo.endTime.GetValue() == "0")
            {
                // With no end time, the end is the open time plus lastTime; an open time of 1000
                // and lastTime of 3600 give 4600.
                mEndTime = mOpenTime + (long)mInfo.lastTime.GetValue();
            }
            else
            {
                mEndTime = TimeFormatter.get_time_t(mInfo.endTime.GetValue());
            }
            
            //check active status
            mActive = CheckIsAvailable();
        }

        /// <summary>
        /// The window is half-open, [open, end). For periodic activities, the offset from the open
        /// time modulo the period must be below lastTime. With a period of 86400, lastTime 7200 and
        /// now = open + 90000, the offset is 3600, which is below 7200, so the activity is active.
        /// </summary>
        bool CheckIsAvailable()
        {
            long nowTime = GameManager.TimeMgr.GetNowTimeWithTimeZoneStartAtZERO();
            bool isAvailable = (nowTime >= mOpenTime) && (nowTime < mEndTime);

            //不在幸运抽奖的活动的活动期之内
            if (!isAvailable) return false;

            if (mInfo.isPeriod.GetValue() != 0)
            {
                long period = (nowTime - mOpenTime) % mInfo.period.GetValue();
                isAvailable = period < mInfo.lastTime.GetValue();
            }
            return isAvailable;
        }

        public ActivityInfo GetActivityInfo()
        {
            return mInfo;
        }

        public bool IsActive()
        {
            return mActive;
        }

        public ActivityType GetActivityType()
        {
            return (ActivityType)mInfo.activityType.GetValue();
        }

        public virtual IActivityParameter GetParameter()
        {
            return null;
        }
        
        protected virtual void OnOpenImp()
        {

        }

        protected virtual void OnCloseImp()
        {
        }

        protected virtual bool IsLimited()
        {
            return false;
        }

        /// <summary>
        /// By default this returns -1, the same value RechargeOnce uses for no limit.
        /// </summary>
        public virtual int GetAvailableJointCount()
        {
            return -1;
        }

        public virtual int GetMaxJointCount()
        {
            return 0;
        }

        public virtual void UpdateRecord(ActivityRecord record)
        {

        }

        /// <summary>
        /// The hooks fire only on a change of state, never on repeated calls in the same state.
        /// </summary>
        public void Refresh()
        {
            bool isActive = CheckIsAvailable();
            if (isActive != mActive)
            {
                mActive = isActive;
                if (mActive)
                {
                    OnOpenImp();
                }
                else
                {
                    OnCloseImp();
                }
            }
        }
    }
}
