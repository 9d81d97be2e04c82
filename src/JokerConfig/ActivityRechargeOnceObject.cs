/*
 * The single-recharge activity: it parses RechargeOnce parameters and keeps the recharge amount
 * and join count from server records. It reports its remaining claims against limitCount, and on
 * each record update it broadcasts an event when the amount reaches the configured count.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    /// <summary>
    ///  单笔充值活动
    /// </summary>
    public class ActivityRechargeOnceObject : ActivityObject
    {
        RechargeOnce rechargeOnce;  // 参数表
        uint joinCount;             // 参与次数
        uint rechargeRecord;        // 充值记录

        public ActivityRechargeOnceObject(ActivityInfo info) : base(info)
        {
            joinCount = 0;
            rechargeRecord = 0;
            rechargeOnce = new RechargeOnce(info.paramVec);
        }

        public override IActivityParameter GetParameter()
        {
            return rechargeOnce;
        }

        /// <summary>
        /// A limitCount of 0 means no limit. Otherwise the activity is limited once joinCount
        /// reaches the limit, for example 3 joins against a limit of 3.
        /// </summary>
        protected override bool IsLimited()
        {
            if (rechargeOnce.Item.limitCount == 0)
            {
                return false;
            }
            bool isReachLimit = joinCount >= (uint)rechargeOnce.Item.limitCount;
            return isReachLimit;
        }

        protected override void OnOpenImp()
        {
        }

        public override int GetAvailableJointCount()
        {
            // A zero limit means unlimited and gives the -1 no-limit marker. Otherwise the
            // subtraction is done on long, so once joinCount passes the limit the result is
            // clamped to 0 by Max before the int cast.
            if (rechargeOnce.Item.limitCount == 0)
            {
                return -1;
            }
            return (int)System.Math.Max((long)rechargeOnce.Item.limitCount - joinCount, 0L);
        }

        /// <summary>
        /// The join count is cleared when the activity closes.
        /// </summary>
        protected override void OnCloseImp()
        {
            joinCount = 0;
            if(IsLimited())
            {
                UnityEngine.Debug.Log("Reach Limit!!! id = " + mInfo.id.GetValue());
            }
        }

        /// <summary>
        /// Both values are overwritten by each record. The broadcast fires on every update that
        /// meets the threshold, whatever the join count is.
        /// </summary>
        public override void UpdateRecord(inch.dramevo.ActivityRecord record)
        {
            rechargeRecord = record.record.GetValue();
            joinCount = record.times.GetValue();

            // 兑换成功，弹入口
            if (CheckCanTakeReward())
            {
                HomelandUIMnger.BroadCast("OnRechargeActivityFinish", mInfo.id.GetValue());
            }
        }

        // 活动充值金币数
        public uint GetRechargeRecord()
        {
            return rechargeRecord;
        }

        /// <summary>
        /// Uses ≥, so with a count of 500 a record of 600 still qualifies; the record is widened to
        /// long before the comparison.
        /// </summary>
        private bool CheckCanTakeReward()
        {
            if ((long)rechargeRecord >= rechargeOnce.Item.count)
                return true;
            return false;
        }

        public int GetJoinCount()
        {
            return ((int)joinCount);
        }
    }
}
