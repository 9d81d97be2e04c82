/*
 * Static helpers turn the affixes on equipment into effect totals, using config tables read
 * through DataReaderClassEx. Two singletons keep the player's scrolls and equipment in six
 * linked-list buckets, indexed by equipment type. The affix helpers work either on one piece of
 * equipment or on every equipment item in an ItemPacket. An affix ID that appears more than once
 * also earns an overlap bonus from powersOverlap, starting with the second copy. The bucket
 * classes find the bucket from the item's type ID in the scroll or equipment table, and match
 * stored items by their pos value.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public struct EquipInfoHelper
{
    /// <summary>
    /// Looks up the equipment row by ID and returns its type byte.
    /// </summary>
    public static byte getEquipType(uint equipID)
    {
        EquipmentInfo info = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo((int)equipID);
        return (info.type).GetValue();
    }

}

public struct AffixHelper
{
    public static Dictionary<int, int> getAffixEffects(ItemData.BODY.Equipment equipment)
    {
        AffixInfo_Reader reader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
        Dictionary<int,int> countMap = new Dictionary<int, int>();
		Dictionary<int,int> effectMap = new Dictionary<int,int>();

        foreach (AffixData data in equipment.affixs)
        {
            int affixID = data.id.GetValue();
            // Stored levels are 1-based, so level 1 reads powers[0].
            int level = data.level.GetValue() - 1;

            AffixInfo info = reader.getInfo(affixID);
            // Affixes missing from the table are skipped entirely; they add no power and do not
            // count toward the overlap bonus.
            if (info == null) continue;

            if (!countMap.ContainsKey(affixID))
                countMap.Add(affixID, 0);
            countMap[affixID]++;

            if(!effectMap.ContainsKey(affixID)){
				effectMap.Add(affixID, 0);
			}

			// Levels past the table use the last power. For example, level 5 with three powers
			// reads index 2.
			if(level >= info.powers.Count){
                level = info.powers.Count - 1;
			}

            effectMap[affixID] += info.powers[level].GetValue();
        }

        foreach (KeyValuePair<int, int> kv in countMap)
        {
            // The bonus begins at the second copy. Two copies read powersOverlap[0] and three
            // copies read powersOverlap[1], clamped to the last entry.
            int count = kv.Value - 2;
            int affix = kv.Key;

            if (count < 0) continue;

            AffixInfo info = reader.getInfo(affix);

            if (count >= info.  powersOverlap.Count)
            {
                count = info.powersOverlap.Count - 1;
            }
            // Integer division by 10 drops the remainder of the overlap value.
            effectMap[affix] += (info.powersOverlap[count].GetValue() / 10);
        }

        return effectMap;
    }

    public static Dictionary<int, int> getAllAffixCount(ItemPacket packet)
    {
        Dictionary<int, int> countMap = new Dictionary<int, int>();
        foreach (Item item in packet.getAllItem())
        {
            {
                if (item == null) continue;
                if (item.data.category.GetValue() != (int)ItemCategory.IC_EQUIPMENT) continue;
                ItemData.BODY.Equipment equipment = item.data.body.equipment;

                foreach (AffixData data in equipment.affixs)
                {
                    int affixID = data.id.GetValue();

                    if (!countMap.ContainsKey(affixID))
                        countMap.Add(affixID, 0);

                    countMap[affixID]++;
                }
            }

        }

        return countMap;
    }

    public static Dictionary<int, int> getAllAffixBaseAddition(ItemPacket packet)
    {
        Dictionary<int, int> countMap = new Dictionary<int, int>();
        AffixInfo_Reader reader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();

        foreach (Item item in packet.getAllItem())
        {
            {
                if (item == null) continue;
                if (item.data.category.GetValue() != (int)ItemCategory.IC_EQUIPMENT) continue;
                ItemData.BODY.Equipment equipment = item.data.body.equipment;
                foreach (AffixData data in equipment.affixs)
                {
                    int affixID = data.id.GetValue();
                    AffixInfo info = reader.getInfo(affixID);
                    int level = data.level.GetValue() - 1;

                    if (level >= info.powers.Count)
                    {
                        level = info.powers.Count - 1;
                    }

                    if (!countMap.ContainsKey(affixID))
                        countMap.Add(affixID, 0);

                    countMap[affixID] += info.powers[level].GetValue() / 10;
                }

            }

        }

        return countMap;
    }

	public static AffixEnhanceInfo GetAffixEnhanceInfo(ItemPacket packet)
	{
		// affixID -> found
		Dictionary<int, List<AffixLevelInfo>> countMap = new Dictionary<int, List<AffixLevelInfo>>();
		AffixInfo_Reader reader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
		Item[] items = packet.getAllItem();

		foreach (Item item in items)
		{
			if (item == null) continue;
			if (item.data.category.GetValue() != (int)ItemCategory.IC_EQUIPMENT) continue;
			ItemData.BODY.Equipment equipment = item.data.body.equipment;
			foreach (AffixData data in equipment.affixs)
			{
				int affixID = data.id.GetValue();
				AffixInfo info = reader.getInfo(affixID);
				if(info.effectType == (int)AffixEffectTypeEnum.AFET_ATTACK_ADD
				   || info.effectType == (int)AffixEffectTypeEnum.AFET_ATTACK_MUL
				   || info.effectType == (int)AffixEffectTypeEnum.AFET_HP_ADD
				   || info.effectType == (int)AffixEffectTypeEnum.AFET_HP_MUL)
				{
                    if (countMap.ContainsKey(affixID))
						countMap[affixID].Add(new AffixLevelInfo{ affixInfo = info, level = data.level.GetValue()});
					else
						countMap.Add(affixID, new List<AffixLevelInfo>{ new AffixLevelInfo{ affixInfo = info, level = data.level.GetValue()} });
				}
			}
		}

		AffixEnhanceInfo ret = new AffixEnhanceInfo
			{
				addAP = 0,
				addHP = 0,
				mulAP = 0,
				mulHP = 0,
			};
		foreach (KeyValuePair<int, List<AffixLevelInfo>> kv in countMap){
			List<AffixLevelInfo> optionalAffixes = kv.Value;
			// The scale is in tenths of a percent over the divisor 1000. One copy keeps a tenth of
			// its power, and extra copies add powersOverlap[min(n - 2, last)] from the shared row
			// of this ID.
			int countEffect100 = 100;
			if(optionalAffixes.Count > 1){
				countEffect100 += optionalAffixes[0].affixInfo.powersOverlap[Mathf.Min(optionalAffixes.Count - 2, optionalAffixes[0].affixInfo.powersOverlap.Count - 1)].GetValue();
			}
			int prevAddAP = ret.addAP;
			int prevMulAP = ret.mulAP;
			int prevAddHP = ret.addHP;
			int prevMulHP = ret.mulHP;
			foreach(AffixLevelInfo alInfo in optionalAffixes){
				// Reads the power at min(level, count) - 1, so out-of-range levels use the last
				// entry.
				int powerWithoutMuti = alInfo.affixInfo.powers[Mathf.Min(alInfo.level, alInfo.affixInfo.powers.Count) - 1].GetValue();
				switch((AffixEffectTypeEnum)alInfo.affixInfo.effectType.GetValue()){
				case AffixEffectTypeEnum.AFET_ATTACK_ADD:
                    ret.addAP += powerWithoutMuti;
					break;
				case AffixEffectTypeEnum.AFET_ATTACK_MUL:
					ret.mulAP += powerWithoutMuti;
					break;
				case AffixEffectTypeEnum.AFET_HP_ADD:
					ret.addHP += powerWithoutMuti;
					break;
				case AffixEffectTypeEnum.AFET_HP_MUL:
					ret.mulHP += powerWithoutMuti;
					break;
				default:
					break;
				}
			}
			// The scale is applied only to this affix ID's share of the running total for its
			// effect type.
			switch((AffixEffectTypeEnum)optionalAffixes[0].affixInfo.effectType.GetValue()){
			case AffixEffectTypeEnum.AFET_ATTACK_ADD:
				// For example, two copies with power 50 each and powersOverlap[0] = 20 give a
				// share of 100 and a scale of 120, so 100 * 120 / 1000 = 12 is added.
				ret.addAP = prevAddAP + (ret.addAP - prevAddAP) * countEffect100 / 1000;
				break;
			case AffixEffectTypeEnum.AFET_ATTACK_MUL:
				ret.mulAP = prevMulAP + (ret.mulAP - prevMulAP) * countEffect100 / 1000;
				break;
			case AffixEffectTypeEnum.AFET_HP_ADD:
                ret.addHP = prevAddHP + (ret.addHP - prevAddHP) * countEffect100 / 1000;
				break;
			case AffixEffectTypeEnum.AFET_HP_MUL:
                ret.mulHP = prevMulHP + (ret.mulHP - prevMulHP) * countEffect100 / 1000;
				break;
			default:
				break;
			}
		}
		
		return ret;
	}
}


/// <summary>
/// Singleton holding the player's scrolls in six buckets, one per output equipment type.
/// </summary>
public class UserScrollPacket
{
    private System.Collections.Generic.LinkedList<inch.dramevo.Item>[] mUserScrollBuckets;

    private UserScrollPacket()
    {
        this.mUserScrollBuckets = new System.Collections.Generic.LinkedList<inch.dramevo.Item>[6];
        for (int i = 0, end = 6; i < end; i++)
        {
            mUserScrollBuckets[i] = new System.Collections.Generic.LinkedList<inch.dramevo.Item>();
        }
    }

    private static UserScrollPacket m_instance = new UserScrollPacket();

    public static UserScrollPacket getInstance()
    {
        return m_instance;
    }

    public void ResetUserScrollPack()
    {
        for (int i = 0, end = 6; i < end; i++)
        {
            mUserScrollBuckets[i].Clear();
        }
    }

    /// <summary>
    /// Returns the live bucket, so changes made by the caller alter the stored list. The enum value
    /// must be 0 to 5.
    /// </summary>
    public System.Collections.Generic.LinkedList<inch.dramevo.Item> GetScrollList(EquipTypeEnum type)
    {
        int idx = (int)type;
        return mUserScrollBuckets[idx];
    }


    /// <summary>
    /// Searches every bucket and removes at most the first matching node in each.
    /// </summary>
    public void RemoveScroll(inch.dramevo.Item item)
    {
        for (int i = 0, end = 6; i < end; i++)
        {
            for (LinkedListNode<inch.dramevo.Item> node = mUserScrollBuckets[i].First; node != null; node = node.Next)
            {
                if (node.Value.pos.GetValue() == item.pos.GetValue())
                {
                    mUserScrollBuckets[i].Remove(node);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Appends without checking for an existing entry with the same pos.
    /// </summary>
    public void InsertScroll(inch.dramevo.Item item)
    {
        int idx = GetScrollType(item);
        mUserScrollBuckets[idx].AddLast(item);
    }

    /// <summary>
    /// Searches only the bucket for the item's current type, so an entry stored under another type
    /// is left as it is.
    /// </summary>
    public void UpdateScroll(inch.dramevo.Item item)
    {
        int idx = GetScrollType(item);

        for (LinkedListNode<Item> node = mUserScrollBuckets[idx].First; node != null; node = node.Next)
        {
            if (node.Value.pos.GetValue() == item.pos.GetValue())
            {
                node.Value = item;
                break;
            }
        }

    }

    /// <summary>
    /// The scroll table maps a scroll to the equipment type it produces, and that type selects the
    /// bucket.
    /// </summary>
    private byte GetScrollType(inch.dramevo.Item item)
    {
        int scrollid = (int)item.typeID.GetValue();
        ScrollInfo_Reader reader = DataReaderClassEx<inch.dramevo.ScrollInfo, ScrollInfo_Reader>.getInstance();

        byte retType = (byte)reader.GetOutputEquipType(scrollid);

        return retType;
    }

}

/// <summary>
/// Singleton holding the player's equipment in six buckets, one per equipment type from the
/// equipment table.
/// </summary>
public class UserEquipPacket
{
    private System.Collections.Generic.LinkedList<inch.dramevo.Item>[] m_userPackEquipBuckets;

    private UserEquipPacket()
    {
        m_userPackEquipBuckets = new System.Collections.Generic.LinkedList<inch.dramevo.Item>[6];

        for (int i = 0, end = 6; i < end; i++)
        {
            m_userPackEquipBuckets[i] = new System.Collections.Generic.LinkedList<inch.dramevo.Item>();
        }
    }

    private static UserEquipPacket m_instance = new UserEquipPacket();

    public static UserEquipPacket getInstance()
    {
        return m_instance;
    }


    public void ResetUserPackEquip()
    {
        for (int i = 0, end = 6; i < end; i++)
        {
            m_userPackEquipBuckets[i].Clear();
        }
    }

    public System.Collections.Generic.LinkedList<inch.dramevo.Item> getEquipList(EquipTypeEnum type)
    {
        int idx = (int)type;
        return m_userPackEquipBuckets[idx];
    }

    /// <summary>
    /// Logs, then removes at most the first node with the same pos from each bucket.
    /// </summary>
    public void RemoveEquip(inch.dramevo.Item item)
    {
        Debug.Log("Remove Equip item id : " + item.typeID.GetValue() + " pos " + item.pos.GetValue());

        for (int i = 0, end = 6; i < end; i++)
        {
            for (LinkedListNode<inch.dramevo.Item> node = m_userPackEquipBuckets[i].First; node != null; node = node.Next)
            {
                if (node.Value.pos.GetValue() == item.pos.GetValue())
                {
                    m_userPackEquipBuckets[i].Remove(node);
                    break;
                }
            }
        }
    }

    public void InsertEquip(inch.dramevo.Item item)
    {
        int type = getEquipType(item);
        m_userPackEquipBuckets[type].AddLast(item);
    }


    /// <summary>
    /// Replaces only the first node with the same pos in the item's current type bucket.
    /// </summary>
    public void UpdateEquip(inch.dramevo.Item item)
    {
        int type = getEquipType(item);

        LinkedListNode<inch.dramevo.Item> node = m_userPackEquipBuckets[type].First;
        for (; node != null; node = node.Next)
        {
            if (node.Value.pos.GetValue() == item.pos.GetValue())
            {
                node.Value = item;
                break;
            }
        }
    }

    private byte getEquipType(inch.dramevo.Item item)
    {
        int equipid = (int)item.typeID.GetValue();
        EquipmentInfo_Reader reader = DataReaderClassEx<inch.dramevo.EquipmentInfo, EquipmentInfo_Reader>.getInstance();

        inch.dramevo.EquipmentInfo info = reader.getInfo(equipid);
        return info.type.GetValue();

    }

}
