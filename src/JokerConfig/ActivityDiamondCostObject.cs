/*
 * The diamond-cost activity: it parses DiamondCost parameters at construction and keeps the amount
 * spent and the claim count taken from server records.
 */
using inch.dramevo;
using ActivityParameter;

namespace JokerConfig
{
    public class ActivityDiamondCostObject : ActivityObject
    {
        DiamondCost diamondCost;
        uint mCount;        // 消耗的数值
        uint mJoinCount;    // 领取的次数

        public ActivityDiamondCostObject(ActivityInfo info) : base(info)
        {
            diamondCost = new DiamondCost(info.paramVec);
        }

        // 消耗的数值
        public uint GetCostCount()
        {
            return mCount;
        }

        // 领取的次数
        public uint GetJoinCount()
        {
            return mJoinCount;
        }

        public override IActivityParameter GetParameter()
        {
            return diamondCost;
        }

        protected override void OnOpenImp()
        {

        }

        protected override void OnCloseImp()
        {
        }

        /// <summary>
        /// Both values are overwritten by each record rather than added up.
        /// </summary>
        public override void UpdateRecord(ActivityRecord record)
        {
            // 消耗的数值
            mCount = record.record.GetValue();
            // 领取的次数
            mJoinCount = record.times.GetValue();
        }

        /// <summary>
        /// Never limited, so claims are not capped by this class.
        /// </summary>
        protected override bool IsLimited()
        {
            return false;
        }
    }
}
