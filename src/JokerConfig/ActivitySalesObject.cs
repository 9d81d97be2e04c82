/*
 * Sale activity that tracks how many times the player has bought against an optional limit, where
 * a zero limitCount means no cap. Opening and closing both broadcast RefreshSaleUI so the sale
 * screen redraws, and closing also clears the join count.
 */
using System;
using System.Linq;

namespace JokerConfig
{
    public class ActivitySalesObject : ActivityObject
    {
        ActivityParameter.Sales sales;
        uint joinCount;

        public ActivitySalesObject(inch.dramevo.ActivityInfo info) : base(info)
        {
            joinCount = 0;
            sales = new ActivityParameter.Sales(info.paramVec);
        }

        protected override void OnOpenImp()
        {
            HomelandUIMnger.BroadCast("RefreshSaleUI");
        }

        protected override void OnCloseImp()
        {
            HomelandUIMnger.BroadCast("RefreshSaleUI");
            joinCount = 0;
        }

        public override ActivityParameter.IActivityParameter GetParameter()
        {
            return sales;
        }

        public override void UpdateRecord(inch.dramevo.ActivityRecord record)
        {
            joinCount = record.times.GetValue();
        }

        public override int GetAvailableJointCount()
        {
            // Returns -1 for an uncapped sale; otherwise the joins still left.
            if (sales.Item.limitCount == 0) return -1;

            return (int)(Math.Max(sales.Item.limitCount - joinCount, 0));
        }

        /// <summary>
        /// Gives the cap itself, or -1 when the sale is uncapped.
        /// </summary>
        public virtual int GetMaxJointCount()
        {
            if (sales.Item.limitCount == 0) return -1;

            return (int)sales.Item.limitCount;
        }
        protected override bool IsLimited()
        {
            if (sales.Item.limitCount == 0) return false;

            bool result = joinCount >= sales.Item.limitCount;

            return result;
        }
    }
}
