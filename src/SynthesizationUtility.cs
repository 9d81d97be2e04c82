/*
 * Converts synthesis items into UI_Struct_ComplexItem entries. Crystal, gold and diamond items
 * take icon and name from the CurrencyInfo record with id 2, 1 or 0, plain items from their
 * ItemInfo record, each with the item's own count. Reward-table items are expanded instead: every
 * content of every detail record in the referenced compound becomes one entry, its count
 * multiplied by the table count. SyntheItemListToComplexItemList sends each item down the matching
 * path.
 */
using System.Collections.Generic;
using inch.dramevo;

public static class SynthesizationUtility
{
    /// <summary>
    /// Handles only single non-table items; any other type, reward tables included, yields a
    /// default-valued struct.
    /// </summary>
    public static UI_Struct_ComplexItem SyntheItemToComplexItem(SyntheItem reward)
    {
        UI_Struct_ComplexItem ci;
        int type = reward.type.GetValue();
        CurrencyInfo info;
        switch ((SynthesizationItemType)type)
        {
            case SynthesizationItemType.SIT_CRYSTAL:// 结晶
                // type is reused as the CurrencyInfo id, matching the ids CurrencyUtils uses for
                // crystal, gold and diamond.
                type = 2;
                info = CurrencyInfo_Reader.getInstance().getInfo(type);
                ci.m_ID = info.id.GetValue();
                ci.m_Type = RewardContentType.RCT_CRYSTAL;
                ci.m_Icon_ID = info.iconID.GetValue();
                ci.m_Name_ID = info.nameID.GetValue();
                ci.m_Count = (int)reward.body.crystal.count.GetValue();
                break;

            case SynthesizationItemType.SIT_GOLD:// 金币
                type = 1;
                info = CurrencyInfo_Reader.getInstance().getInfo(type);
                ci.m_ID = info.id.GetValue();
                ci.m_Type = RewardContentType.RCT_GOLD;
                ci.m_Icon_ID = info.iconID.GetValue();
                ci.m_Name_ID = info.nameID.GetValue();
                ci.m_Count = (int)reward.body.gold.count.GetValue();
                break;

            case SynthesizationItemType.SIT_DIAMOND:// 钻石
                type = 0;
                info = CurrencyInfo_Reader.getInstance().getInfo(type);
                ci.m_ID = info.id.GetValue();
                ci.m_Type = RewardContentType.RCT_DIAMOND;
                ci.m_Icon_ID = info.iconID.GetValue();
                ci.m_Name_ID = info.nameID.GetValue();
                ci.m_Count = (int)reward.body.diamond.count.GetValue();
                break;

            case SynthesizationItemType.SIT_ITEM:// 道具
                // itemType is the ItemInfo key; the entry's id, icon and name come from that
                // record.
                ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo((int)reward.body.item.itemType.GetValue());
                ci.m_ID = (int)itemInfo.id.GetValue();
                ci.m_Type = RewardContentType.RCT_ITEM;
                ci.m_Icon_ID = (int)itemInfo.iconID.GetValue();
                ci.m_Name_ID = (int)itemInfo.name.GetValue();
                ci.m_Count = (int)reward.body.item.count.GetValue();
                break;
            default:
                ci = new UI_Struct_ComplexItem();
                break;
        }
        return ci;
    }

    /// <summary>
    /// Adds nothing unless the item is a reward table, when either argument is null, or when the
    /// compound record is missing; detail ids without a record are skipped.
    /// </summary>
    public static void SyntheItemToComplexItemList(SyntheItem si, List<UI_Struct_ComplexItem> ciList)
    {
        if (si == null || ciList == null)
            return;
        SynthesizationItemType itemType = (SynthesizationItemType)si.type.GetValue();
        if (itemType == SynthesizationItemType.SIT_REWARD_TABLE)// reward类型
        {
            int count = si.body.reward.count.GetValue();
            int rewardID = (int)si.body.reward.rewardID.GetValue();
            var rewardInfo = RewardCompoundInfo_Reader.getInstance().getInfo(rewardID);
            if (rewardInfo == null)
                return;
            for (int i = 0; i < rewardInfo.rewards.Count; ++i)
            {
                RewardDetailInfo_Reader rdir = RewardDetailInfo_Reader.getInstance();
                RewardDetailInfo rdi = rdir.getInfo((int)rewardInfo.rewards[i].GetValue());
                if (rdi == null)
                    continue;
                foreach (RewardContentInfo rci in rdi.rewardDetails)
                {
                    UI_Struct_ComplexItem itemReward = RewardUtils.Parse(rci);
                    // A table count of 3 over a content count of 5 gives 15.
                    itemReward.m_Count *= count;
                    ciList.Add(itemReward);
                }
            }
        }
    }

    /// <summary>
    /// Appends to ciList without clearing it, so existing entries stay and repeated calls
    /// accumulate.
    /// </summary>
    public static void SyntheItemListToComplexItemList(List<SyntheItem> list, List<UI_Struct_ComplexItem> ciList)
    {
        if (list == null || ciList == null)
            return;
        foreach (SyntheItem si in list)
        {
            SynthesizationItemType itemType = (SynthesizationItemType)si.type.GetValue();
            if (itemType == SynthesizationItemType.SIT_REWARD_TABLE)
            {
                SyntheItemToComplexItemList(si, ciList);
            }
            else
                ciList.Add(SyntheItemToComplexItem(si));
        }
    }
}
