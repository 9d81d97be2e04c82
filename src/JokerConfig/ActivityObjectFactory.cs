/*
 * Maps an ActivityInfo's type byte to the matching activity subclass; ActivityControl uses it to
 * build every object it stores.
 */
using inch.dramevo;

namespace JokerConfig
{
    public class ActivityObjectFactory
    {
        /// <summary>
        /// Each listed type gets its own subclass, and the info is passed through unchanged. Any
        /// other type value, including types with parameter classes but no case here, returns null,
        /// so callers receive no object for them.
        /// </summary>
        public static ActivityObject CreateInstance(ActivityInfo info)
        {
            ActivityType type = (ActivityType)info.activityType.GetValue();
            switch (type)
            {
                case ActivityType.AT_LOTTERY:
                    {
                        return new ActivityLotteryObject(info);
                    }

                case ActivityType.AT_SALES:
                    {
                        return new ActivitySalesObject(info);
                    }

                case ActivityType.AT_RECHARGE:
                    {
                        return new ActivityRechargeOnceObject(info);
                    }
                case ActivityType.AT_RECHARGETOTAL:
                    {
                        return new ActivityRechargeTotalObject(info);
                    }
                case ActivityType.AT_LOGIN:
                    {
                        return new ActivityLoginObject(info);
                    }
                case ActivityType.AT_LOTTERY_LUA:
                    {
                        return new ActivityLuaLotteryObject(info);
                    }
                case ActivityType.AT_RECHARGERANGE:
                    {
                        return new ActivityRechargeRangeObject(info);
                    }
                case ActivityType.AT_DIAMONDCOST:
                    {
                        return new ActivityDiamondCostObject(info);
                    }
                case ActivityType.AT_GETSTAMINA:
                    {
                        return new ActivityGetStaminaObject(info);
                    }
            }
            return null;
        }
    }
}
