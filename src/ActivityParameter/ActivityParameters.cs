/*
 * Turns the parameter strings of each activity type into typed objects. Each constructor reads
 * entries by fixed position from a list of ActivityParamVec, converting plain values with Parse
 * and turning cost or reward strings into SyntheItem lists through ParamParser.FetchSynItems. Most
 * classes read only the first vec, while Lottery and LoginReward build one item per vec. Parse
 * errors and missing positions throw out of the constructor, except in Exp, which uses TryParse.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace ActivityParameter
{
    public class ParamParser
    {
        /// <summary>
        /// These are the numbers written to SyntheItem.type; the tag text before the colon in a
        /// parameter entry picks which one is used.
        /// </summary>
        private const byte SIT_ITEM = 0;
        private const byte SIT_GOLD = 1;
        private const byte SIT_REWARD_TABLE = 3;
        private const byte SIT_CRYSTAL = 4;
        private const byte SIT_DIAMOND = 5;

        /// <summary>
        /// Splits the value on ',' into entries of the form TAG:fields, where fields are separated
        /// by '*'. For example, "SIT_ITEM:1001*3,SIT_GOLD:500" appends two items: type 0 with
        /// itemType 1001 and count 3, then type 1 with count 500. Items are appended, so the
        /// container is not cleared first. An entry without ':' throws IndexOutOfRangeException at
        /// content[1], and so does an empty value, because Split then yields one empty entry.
        /// </summary>
        public static void FetchSynItems(ActivityParam aParam, List<SyntheItem> container)
        {
            string value = aParam.value.GetValue();
            string[] items = value.Split(',');
            foreach (string item in items)
            {
                string[] content = item.Split(':');
                SyntheItem it = new SyntheItem();

                // The fields are split before the tag is checked because every case reads them;
                // single-value tags use only split[0], and any extra fields are ignored.
                string[] split = content[1].Split('*');
                switch (content[0])
                {
                    case "SIT_ITEM":
                        {
                            it.type.SetValue(SIT_ITEM);

                            it.body.item = new SyntheItem.BODY.Item();
                            it.body.item.itemType.SetValue(uint.Parse(split[0]));
                            it.body.item.count.SetValue(uint.Parse(split[1]));

                            break;
                        }
                    case "SIT_GOLD":
                        {
                            it.type.SetValue(SIT_GOLD);

                            it.body.gold = new SyntheItem.BODY.Gold();
                            it.body.gold.count.SetValue(uint.Parse(split[0]));

                            break;
                        }
                    // A reward-table entry carries a table id and a count rather than a direct
                    // item.
                    case "SIT_REWARD_TABLE":
                        {
                            it.type.SetValue(SIT_REWARD_TABLE);

                            it.body.reward = new SyntheItem.BODY.Reward();
                            it.body.reward.rewardID.SetValue(uint.Parse(split[0]));
                            // Unlike the other counts, this one is parsed as ushort, so a value
                            // above 65535 throws OverflowException.
                            it.body.reward.count.SetValue(ushort.Parse(split[1]));
                            
                            break;
                        }
                    case "SIT_CRYSTAL":
                        {
                            it.type.SetValue(SIT_CRYSTAL);

                            it.body.crystal = new SyntheItem.BODY.Crystal();
                            it.body.crystal.count.SetValue(uint.Parse(split[0]));

                            break;
                        }
                    case "SIT_DIAMOND":
                        {
                            it.type.SetValue(SIT_DIAMOND);

                            it.body.diamond = new SyntheItem.BODY.Diamond();
                            it.body.diamond.count.SetValue(uint.Parse(split[0]));

                            break;
                        }
                }

                // This runs for every entry, so an unknown tag still adds an item whose type and
                // body this method never set.
                container.Add(it);
            }
        }
    }

    public class BOSS : IActivityParameter
    {
 
    }

    public class Exp : IActivityParameter
    {
        private short ratio;

        /// <summary>
        /// Reads the first value of the first vec. If it is not a valid short, TryParse leaves
        /// ratio at 0 and construction goes on.
        /// </summary>
        public Exp(List<ActivityParamVec> paramVec)
        {
            if (!short.TryParse(paramVec[0].ActivityParams[0].value.GetValue(), out ratio))
            {
                //Error
            }
        }

        public short Ratio
        {
            get { return ratio; }
        }

    }

    #region 幸运抽奖 lottery
    /// <summary>
    /// Holds one lottery entry: an id, the items paid in, the items given out and a VIP level.
    /// </summary>
    public class LotteryItem
    {
        public byte id;
        public List<SyntheItem> inputs;
        public List<SyntheItem> outputs;
        public int vipLevel;

        public LotteryItem()
        {
            id = (byte)0;
            inputs = new List<SyntheItem>();
            outputs = new List<SyntheItem>();
            vipLevel = 0;
        }
    }

    public class Lottery : IActivityParameter
    {
        private List<LotteryItem> items;

        /// <summary>
        /// Builds one LotteryItem per vec. The positions are 0 id, 1 inputs, 2 outputs and 3
        /// vipLevel. An empty paramVec gives an empty list.
        /// </summary>
        public Lottery(List<ActivityParamVec> paramVec)
        {
            items = new List<LotteryItem>();
            foreach (ActivityParamVec vec in paramVec)
            {
                LotteryItem item = new LotteryItem();
                // byte.Parse throws for ids outside 0 to 255.
                item.id = byte.Parse(vec.ActivityParams[0].value.GetValue());
                ParamParser.FetchSynItems(vec.ActivityParams[1], item.inputs);
                ParamParser.FetchSynItems(vec.ActivityParams[2], item.outputs);
                item.vipLevel = int.Parse(vec.ActivityParams[3].value.GetValue());
                items.Add(item);
            }
        }

        public List<LotteryItem> Items
        {
            get { return items; }
        }

    }
    #endregion 幸运抽奖

    #region 秒杀+限时抢购 sales
    /// <summary>
    /// Inputs are what is paid and outputs what is received; limitCount is a byte, so it is at most
    /// 255.
    /// </summary>
    public class SalesItem
    {
        public List<SyntheItem> inputs;
        public List<SyntheItem> outputs;
        public byte limitCount;

        public SalesItem()
        {
            inputs = new List<SyntheItem>();
            outputs = new List<SyntheItem>();
            limitCount = (byte)0;
        }
    }

    public class Sales : IActivityParameter
    {
        private SalesItem item;

        /// <summary>
        /// Reads only paramVec[0]. The positions are 0 inputs, 1 outputs and 2 limitCount.
        /// </summary>
        public Sales(List<ActivityParamVec> paramVec)
        {
            ActivityParamVec vec = paramVec[0];
            item = new SalesItem();
            ParamParser.FetchSynItems(vec.ActivityParams[0], item.inputs);
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.outputs);
            item.limitCount = byte.Parse(vec.ActivityParams[2].value.GetValue());
        }

        public SalesItem Item
        {
            get { return item; }
        }

    }
    #endregion 秒杀+限时抢购

    #region 充值区间 rechargerange
    public class RechargeRangeItem
    {
        public int maxCount;
        public int minCount;
        public List<SyntheItem> reward;
        public byte limitCount;

        public RechargeRangeItem()
        {
            maxCount = 0;
            minCount = 0;
            reward = new List<SyntheItem>();
            limitCount = (byte)0;
        }
    }

    public class RechargeRange : IActivityParameter
    {
        private RechargeRangeItem item;

        /// <summary>
        /// Reads only paramVec[0]. The maximum comes first and the minimum second, then the reward
        /// list and limitCount; the two bounds are not checked against each other.
        /// </summary>
        public RechargeRange(List<ActivityParamVec> paramVec)
        {
            item = new RechargeRangeItem();
            ActivityParamVec vec = paramVec[0];
            item.maxCount = int.Parse(vec.ActivityParams[0].value.GetValue());
            item.minCount = int.Parse(vec.ActivityParams[1].value.GetValue());
            ParamParser.FetchSynItems(vec.ActivityParams[2], item.reward);
            item.limitCount = byte.Parse(vec.ActivityParams[3].value.GetValue());
        }

        public RechargeRangeItem Item
        {
            get { return item; }
        }
    }
    #endregion 充值区间

    #region 单笔充值 recharge
    public class RechargeOnceItem
    {
        public int count;
        public List<SyntheItem> reward;
        public byte limitCount;

        public RechargeOnceItem()
        {
            count = 0;
            reward = new List<SyntheItem>();
            limitCount = (byte)0;
        }
    }

    public class RechargeOnce : IActivityParameter
    {
        private RechargeOnceItem item;

        /// <summary>
        /// The positions in paramVec[0] are 0 the required amount, 1 the rewards and 2 limitCount.
        /// </summary>
        public RechargeOnce(List<ActivityParamVec> paramVec)
        {
            item = new RechargeOnceItem();
            ActivityParamVec vec = paramVec[0];
            item.count = int.Parse(vec.ActivityParams[0].value.GetValue());
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.reward);
            item.limitCount = byte.Parse(vec.ActivityParams[2].value.GetValue());
        }

        public RechargeOnceItem Item
        {
            get { return item; }
        }
    }
    #endregion 单笔充值

    #region 累计充值 rechargetotal
    public class RechargeTotalItem
    {
        public int count;
        public List<SyntheItem> reward;

        public RechargeTotalItem()
        {
            count = 0;
            reward = new List<SyntheItem>();
        }
    }

    public class RechargeTotal : IActivityParameter
    {
        private RechargeTotalItem item;

        /// <summary>
        /// The positions in paramVec[0] are 0 the target total and 1 the rewards.
        /// </summary>
        public RechargeTotal(List<ActivityParamVec> paramVec)
        {
            item = new RechargeTotalItem();
            ActivityParamVec vec = paramVec[0];
            item.count = int.Parse(vec.ActivityParams[0].value.GetValue());
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.reward);
        }

        public RechargeTotalItem Item
        {
            get { return item; }
        }
    }
    #endregion 累计充值

    #region 每日登录 login
    /// <summary>
    /// The constructor sets nothing, so reward stays null until LoginReward assigns a filled list.
    /// </summary>
    public class LoginRewardItem
    {
        public int day;
        public List<SyntheItem> reward;
        public int vipLevel;
        public int count;

        public LoginRewardItem()
        {

        }
    }
    public class LoginReward : IActivityParameter
    {
        private List<LoginRewardItem> items;

        /// <summary>
        /// Builds one LoginRewardItem per vec, in vec order. The positions are 0 day, 1 rewards, 2
        /// vipLevel and 3 count. Each item gets its own new reward list.
        /// </summary>
        public LoginReward(List<ActivityParamVec> paramVec)
        {
            items = new List<LoginRewardItem>();
            foreach (ActivityParamVec vec in paramVec)
            {
                LoginRewardItem item = new LoginRewardItem();
                item.day = int.Parse(vec.ActivityParams[0].value.GetValue());
                List<SyntheItem> rewards = new List<SyntheItem>();
                ParamParser.FetchSynItems(vec.ActivityParams[1], rewards);
                item.reward = rewards;
                item.vipLevel = int.Parse(vec.ActivityParams[2].value.GetValue());
                item.count = int.Parse(vec.ActivityParams[3].value.GetValue());
                items.Add(item);
            }
        }

        public List<LoginRewardItem> Items
        {
            get { return items; }
        }

    }
    #endregion 每日登录

    #region 钻石消耗
    public class DiamondCostItem
    {
        public int count;
        public List<SyntheItem> reward;

        public DiamondCostItem()
        {
            count = 0;
            reward = new List<SyntheItem>();
        }
    }

    public class DiamondCost : IActivityParameter
    {
        private DiamondCostItem item;

        /// <summary>
        /// The positions in paramVec[0] are 0 the cost threshold and 1 the rewards.
        /// </summary>
        public DiamondCost(List<ActivityParamVec> paramVec)
        {
            item = new DiamondCostItem();
            ActivityParamVec vec = paramVec[0];
            item.count = int.Parse(vec.ActivityParams[0].value.GetValue());
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.reward);
        }

        public DiamondCostItem Item
        {
            get { return item; }
        }
    }
    #endregion 钻石消耗

    #region 领取体力
    public class GetStaminaItem
    {
        public List<SyntheItem> inputs;
        public List<SyntheItem> outputs;
        public byte limitCount;

        public GetStaminaItem()
        {
            inputs = new List<SyntheItem>();
            outputs = new List<SyntheItem>();
            limitCount = 0;
        }
    }

    public class GetStamina : IActivityParameter
    {
        private GetStaminaItem item;

        /// <summary>
        /// The positions in paramVec[0] are 0 inputs, 1 outputs and 2 limitCount, the same layout
        /// Sales uses.
        /// </summary>
        public GetStamina(List<ActivityParamVec> paramVec)
        {
            ActivityParamVec vec = paramVec[0];
            item = new GetStaminaItem();
            ParamParser.FetchSynItems(vec.ActivityParams[0], item.inputs);
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.outputs);
            item.limitCount = byte.Parse(vec.ActivityParams[2].value.GetValue());
        }

        public GetStaminaItem Item
        {
            get { return item; }
        }

    }
    #endregion


    #region 城堡升级 castlelvup

    public class CastleItem
    {
        public int castleLevel;
        public List<SyntheItem> reward;

        public CastleItem()
        {
            castleLevel = 0;
            reward = new List<SyntheItem>();
        }
    }

    public class CastleLvUp : IActivityParameter
    {
        private CastleItem item;

        public CastleLvUp(List<ActivityParamVec> paramVec)
        {
            ActivityParamVec vec = paramVec[0];
            item = new CastleItem();
            // The level is parsed as a byte and then widened into the int field, so values above
            // 255 throw even though the field could hold them.
            item.castleLevel = byte.Parse(vec.ActivityParams[0].value.GetValue());
            ParamParser.FetchSynItems(vec.ActivityParams[1], item.reward);
        }

        public CastleItem Item
        {
            get { return item; }
        }
    }
    #endregion 城堡升级
}
