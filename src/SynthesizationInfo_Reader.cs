/*
 * Loads SynthesizationInfo records keyed by id and adds static helpers that group synthesis items
 * by type and resolve the item id behind one, following a reward table through its compound and
 * detail records.
 */
using System.Collections.Generic;
using inch.dramevo;

public class SynthesizationInfo_Reader : DataReaderClassEx<SynthesizationInfo, SynthesizationInfo_Reader>
{
	public SynthesizationInfo_Reader() 
    {
    }

    protected override int getKey(SynthesizationInfo info)
    {
        return info.id.GetValue();
    }


    public override string getLoadFileName()
    {
        return "/Config/SynthesizationInfo.dat";
    }
    /// <summary>
    /// Six buckets indexed by type, so type values must lie in 0 to 5; a type with no items keeps a
    /// null bucket, and items keep input order within a bucket.
    /// </summary>
    public static List<SyntheItem>[] GetSyntheItemBuckets(List<SyntheItem> syntheItems)
    {
        int count = 6;
        List<SyntheItem>[] buckets = new List<SyntheItem>[count];
        foreach (SyntheItem si in syntheItems)
        {
            int type = si.type.GetValue();
            if (buckets[type] == null)
                buckets[type] = new List<SyntheItem>();
            buckets[type].Add(si);
        }

        return buckets;
    }

    public static int GetSyntheItemID(SyntheItem item)
    {
        SynthesizationItemType sitType = (SynthesizationItemType)item.type.GetValue();
        switch (sitType)
        {
            case SynthesizationItemType.SIT_ITEM:
                return (int)item.body.item.itemType.GetValue();

            // Only the compound's first reward and that detail's first content are used, so both
            // lists must be non-empty.
            case SynthesizationItemType.SIT_REWARD_TABLE:
                int rewardID = (int)item.body.reward.rewardID.GetValue();
                RewardCompoundInfo_Reader rcir = RewardCompoundInfo_Reader.getInstance();
                RewardDetailInfo_Reader rdir = RewardDetailInfo_Reader.getInstance();
                RewardCompoundInfo rewards = rcir.getInfo(rewardID);
                uint rdid = rewards.rewards[0].GetValue();
                RewardDetailInfo rewardDetail = rdir.getInfo((int)rdid);
                RewardContentInfo rci = rewardDetail.rewardDetails[0];
                return (int)rci.body.item.itemType.GetValue();
        }

        // Any other item type gives 0.
        return 0;
    }
}
