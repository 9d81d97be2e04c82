/*
 * The embassy building works out the colonization rewards for its current level each time it is
 * synced or levels up, and publishes them through static members. Those members are the reward
 * content id, the total count and a cumulative count for each progress step. The values are
 * static, so the embassy processed most recently decides what every caller sees.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

public class ColonyBuilding : BaseGameBuilding
{
    public ColonyBuilding(UInt32 id) : base( id)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Embassy;

    }
    private static uint smRewardContentTId;
    private static int smRewardTotalCount;
    private static int[] smRewardCountArray;
    public static uint RewardContentTId
    {
        get { return smRewardContentTId; }
    }
    public static int TotalRewardCount
    {
        get { return smRewardTotalCount; }
    }
    /// <summary>
    /// Progress is 1-based and returns the running total up to that step. For example, with the
    /// array {5, 12, 20}, progress 2 gives 12. Progress 0, progress 4, or any call before setup
    /// gives 0.
    /// </summary>
    public static int GetRewardCountAt(int progress)
    {
        if (smRewardCountArray != null && 1 <= progress && progress <= smRewardCountArray.Length)
        {
            return smRewardCountArray[progress - 1];
        }
        return 0;
    }
    #region 类方法区，主要用派生类重载
    // 显示建筑物的功能界面
    public override void ShowFunction(bool bFromUI)
    {
    }
    #endregion
    #region 类方法区，公用
    public override void SyncMe(BuildingInfo bInfo)
    {
        base.SyncMe(bInfo);

        // 设定领取殖民点数的奖励
        SetupColonyRewards();
    }
    protected override void OnLevelUp()
    {
        base.OnLevelUp();

        // 设定领取殖民点数的奖励
        SetupColonyRewards();
    }
    // 设定领取殖民点数的奖励
    private void SetupColonyRewards()
    {
        ColonizeInfos_Reader colonyReader =
            DataReaderClassEx<ColonizeInfos, ColonizeInfos_Reader>.getInstance();
        // If the level has no entry, the earlier static values are kept unchanged.
        ColonizeInfos info = colonyReader.getInfo(level);
        if (info != null)
        {
            RewardCompoundInfo_Reader compoundReader =
                DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
            RewardDetailInfo_Reader detailReader =
                DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();

            List<rewardInfo> rewardInfos = info.rewardInfos;
            // There is one slot per reward entry, and the total is reset before the entries are
            // added up again.
            smRewardCountArray = new int[rewardInfos.Count];
            smRewardTotalCount = 0;
            int index = 0;
            foreach (rewardInfo rInfo in rewardInfos)
            {
                RewardCompoundInfo compoundInfo = compoundReader.getInfo(rInfo.rewardID.GetValue());
                if (compoundInfo != null)
                {
                    // Only the first reward of the compound and the first detail of that reward
                    // are read.
                    int rewardValue = (int)compoundInfo.rewards[0].GetValue();
                    RewardDetailInfo detailInfo = detailReader.getInfo(rewardValue);
                    if (detailInfo != null)
                    {
                        RewardContentType rContentType
                            = (RewardContentType)detailInfo.rewardDetails[0].rewardType.GetValue();
                        if (RewardContentType.RCT_DIAMOND == rContentType)
                        {
                            // A diamond reward sets the content id to 0 and an item reward stores
                            // its item type. The last entry that resolves decides
                            // RewardContentTId, and other content types add nothing.
                            smRewardContentTId = 0;
                            smRewardTotalCount += (int)detailInfo.rewardDetails[0].body.diamond.count.GetValue();
                        }
                        else if (RewardContentType.RCT_ITEM == rContentType)
                        {
                            smRewardContentTId = detailInfo.rewardDetails[0].body.item.itemType.GetValue();
                            smRewardTotalCount += detailInfo.rewardDetails[0].body.item.count.GetValue();
                        }
                    }

                }
                // This is stored even when the entry did not resolve, so that step repeats the
                // previous total.
                smRewardCountArray[index++] = smRewardTotalCount;
            }
        }
    }
    #endregion
}
