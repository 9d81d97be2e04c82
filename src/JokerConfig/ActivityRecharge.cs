/*
 * Two recharge activities that mirror the server's activity record and decide whether the player
 * qualifies for a reward. The range variant counts joins against an optional limit and qualifies
 * when the recorded recharge falls inside a min-max window. The total variant qualifies once the
 * record reaches a threshold and allows a single join. Both broadcast OnRechargeActivityFinish to
 * the homeland UI whenever an update leaves them qualified.
 */
using inch.dramevo;
using System;
using System.Linq;
using UnityEngine;

namespace JokerConfig
{
    public class ActivityRechargeRangeObject : ActivityObject
    {
        ActivityParameter.RechargeRange rechargeRange;
        uint joinCount;
        uint rechargeRecord;
        public ActivityRechargeRangeObject(ActivityInfo info) : base(info)
        {
            joinCount = 0;
            rechargeRecord = 0;
            rechargeRange = new ActivityParameter.RechargeRange(info.paramVec);
        }

        public override ActivityParameter.IActivityParameter GetParameter()
        {
            return rechargeRange;
        }

        protected override bool IsLimited()
        {
            // A zero limitCount means no cap, so the activity is never limited.
            if (rechargeRange.Item.limitCount == 0) return false;

            bool result = joinCount >= rechargeRange.Item.limitCount;
            
            return result;
        }

        override protected void OnOpenImp()
        {
        }

        public override int GetAvailableJointCount()
        {
            // A limitCount of zero means no cap and gives the -1 no-limit marker. Both operands are
            // uint, so the counts are compared before subtracting; a reached or exceeded limit gives
            // zero.
            if (rechargeRange.Item.limitCount == 0) return -1;

            return joinCount >= rechargeRange.Item.limitCount ? 0 : (int)(rechargeRange.Item.limitCount - joinCount);
        }

        override protected void OnCloseImp()
        {
            // Closing the activity clears the join count.
            joinCount = 0;
            if (IsLimited())
            {
                Debug.Log("Reach Limit!!! id = " + mInfo.id.GetValue());
            }
        }

        override public void UpdateRecord(ActivityRecord record)
        {
            // Each update replaces the local values with the record's, and every update that
            // leaves the activity qualified broadcasts again.
            rechargeRecord = record.record.GetValue();
            joinCount = record.times.GetValue();
            if (CheckCanTakeReward())
            {
                HomelandUIMnger.BroadCast("OnRechargeActivityFinish", mInfo.id.GetValue());
            }
        }

        public uint GetRechargeRecord()
        {
            return rechargeRecord;
        }

        private bool CheckCanTakeReward()
        {
            // Both bounds are inclusive: with min 100 and max 500, records of 100 and 500 qualify
            // while 501 does not.
            if (rechargeRecord >= rechargeRange.Item.minCount && rechargeRecord <= rechargeRange.Item.maxCount)
            {
                return true;
            }
            return false;
        }
        public int GetJoinCount()
        {
            return (int)joinCount;
        }
    }


    public class ActivityRechargeTotalObject : ActivityObject
    {
        ActivityParameter.RechargeTotal rechargeTotal;
        uint rechargeRecord;
        int times;
        public ActivityRechargeTotalObject(ActivityInfo info) : base(info)
        {
            rechargeRecord = 0;
            times = 0;
            rechargeTotal = new ActivityParameter.RechargeTotal(info.paramVec);
        }

        public override ActivityParameter.IActivityParameter GetParameter()
        {
            return rechargeTotal;
        }

        override protected void OnOpenImp()
        {
     
        }

        override protected void OnCloseImp()
        {
       
        }

        override public void UpdateRecord(ActivityRecord record)
        {
            rechargeRecord = record.record.GetValue();
            times = (int)record.times.GetValue();
            if (CheckCanTakeReward())
            {
                HomelandUIMnger.BroadCast("OnRechargeActivityFinish", mInfo.id.GetValue());
            }
        }

        public override int GetAvailableJointCount()
        {
            // One join per activity: times 0 gives 1, and any higher count gives 0.
            return Math.Max(1 - times, 0);
        }

        public uint GetRechargeRecord()
        {
            return rechargeRecord;
        }

        private bool CheckCanTakeReward()
        {
            // The threshold is inclusive: a count of 300 is met by a record of 300.
            if (rechargeTotal.Item.count <= rechargeRecord)
            {
                return true;
            }
            return false;
        }
        public int GetTimes()
        {
            return times;
        }
    }
}
