/*
 * Turns reward configuration and reward content records into display entries and player resource
 * gains. GetRewardList follows the compound reward table into detail records and builds one
 * UI_Struct_ComplexItem per supported content through Parse. Parse gets name and icon text ids
 * from GetRewardName and GetRewardIcon. The GainRes overloads and AddRewardsInCastle credit
 * currencies to GameManager.UserInfoMgr. SumRewardContent collapses duplicate currency-like
 * entries into one clone per type, then hands the result to MergeRewardsItem, which adds up item
 * counts by item type. Every member is static, so the struct keeps no state between calls.
 */
using System.Collections.Generic;
using inch.dramevo;


/// <summary>
/// 奖励工具函数
/// </summary>
public struct RewardUtils
{
	#region Get

	/// <summary>
	/// 获取每一条奖励内容
	/// <param name="list">每一条奖励的内容</param>
	/// <param name="rewardTableId">配置奖励的表的ID</param>
	/// <returns></returns>
	/// </summary>
	public static void GetRewardList(List<UI_Struct_ComplexItem> list, int rewardTableId)
	{
		// The table id resolves to a compound record whose rewards are ids into the detail table,
		// and each detail holds several contents, so one table id can add many entries to list.
		RewardCompoundInfo tableInfo = RewardCompoundInfo_Reader.getInstance().getInfo(rewardTableId);

		foreach (DWORD reward in tableInfo.rewards)
		{
			RewardDetailInfo info = RewardDetailInfo_Reader.getInstance().getInfo((int)reward.GetValue());

			foreach (RewardContentInfo content in info.rewardDetails)
			{
				RewardContentType type = (RewardContentType)content.rewardType.GetValue();
				// For currencies this rewardItemID goes to Parse unchanged. GetRewardName and
				// GetRewardIcon ignore the id for those types, so it only shows up in m_ID.
				int id = (int)content.rewardItemID.GetValue();
				int count = 0;
				// Only these five types add an entry. Heroes, experience and every other type are
				// skipped, so list can grow by fewer entries than there are contents. The unsigned
				// counts are cast to int before use.
				switch (type)
				{
					case RewardContentType.RCT_CRYSTAL:
						count = (int)content.body.crystal.count.GetValue();
						list.Add(Parse(type, count, id));
						break;
					case RewardContentType.RCT_DIAMOND:
						count = (int)content.body.diamond.count.GetValue();
						list.Add(Parse(type, count, id));
						break;
					case RewardContentType.RCT_GOLD:
						count = (int)content.body.gold.count.GetValue();
						list.Add(Parse(type, count, id));
						break;

					case RewardContentType.RCT_ITEM:
						count = content.body.item.count.GetValue();
						// Items take their id from the body's itemType instead of rewardItemID,
						// because GetRewardName and GetRewardIcon use the id they receive as the
						// ItemInfo key.
						id = (int)content.body.item.itemType.GetValue();
						list.Add(Parse(type, count, id));
						break;
					case RewardContentType.RCT_WINERES:
						count = (int)content.body.wineRes.count.GetValue();
						list.Add(Parse(type, count, id));
						break;
				}
			}
		}
	}
	/// <summary>
	/// 玩家获取资源
	/// </summary>
	/// <param name="list"></param>
	static public void GainRes(List<UI_Struct_ComplexItem> list)
	{
		// Only the four currencies are credited, and items and heroes in the list have no effect.
		// m_Count is cast to uint for crystal, gold and wine, so a negative count becomes a large
		// unsigned value. Diamonds take the int as it is.
		UserInfoManager manager = GameManager.UserInfoMgr;
		foreach (UI_Struct_ComplexItem obj in list)
		{
			RewardContentType type = obj.m_Type;
			switch (type)
			{
				case RewardContentType.RCT_DIAMOND:
					manager.GainDiamond(obj.m_Count);
					break;
				case RewardContentType.RCT_CRYSTAL:
					manager.GainCrystal((uint)obj.m_Count);
					break;
				case RewardContentType.RCT_GOLD:
					manager.GainGold((uint)obj.m_Count);
					break;
				case RewardContentType.RCT_WINERES:
					manager.GainWine((uint)obj.m_Count);
					break;
			}
		}
	}
	/// <summary>
	/// 玩家获取资源
	/// </summary>
	/// <param name="list"></param>
	static public void GainRes(List<RewardContentInfo> list)
	{
		UserInfoManager manager = GameManager.UserInfoMgr;
		// count is shared across iterations, but each handled case assigns it before use, so a
		// skipped type never credits a stale amount.
		uint count = 0;
		foreach (RewardContentInfo info in list)
		{
			RewardContentType type = (RewardContentType)info.rewardType.GetValue();
			switch (type)
			{
				case RewardContentType.RCT_DIAMOND:
					count = info.body.diamond.count.GetValue();
					// Diamond counts arrive unsigned but GainDiamond takes an int, so a count
					// above int.MaxValue turns negative after the cast.
					manager.GainDiamond((int)count);
					break;
				case RewardContentType.RCT_CRYSTAL:
					count = info.body.crystal.count.GetValue();
					manager.GainCrystal(count);
					break;
				case RewardContentType.RCT_GOLD:
					count = info.body.gold.count.GetValue();
					manager.GainGold(count);
					break;
				case RewardContentType.RCT_WINERES:
					count = info.body.wineRes.count.GetValue();
					manager.GainWine(count);
					break;
			}
		}
	}
	/// <summary>
	/// 获取资源ICON
	/// </summary>
	/// <param name="id"></param>
	/// <param name="type"></param>
	/// <returns></returns>
	static public uint GetRewardIcon(int id, RewardContentType type)
	{
		UnitBaseInfo_Reader hReader = UnitBaseInfo_Reader.getInstance();
		ItemInfo_Reader iReader = ItemInfo_Reader.getInstance();
		// A return of 0 means no icon. Experience, guild ruins, PVE stamina and any unlisted type
		// fall through to it. For heroes id is a UnitBaseInfo key and for items an ItemInfo key,
		// while the currency cases ignore id.
		switch (type)
		{
			case RewardContentType.RCT_CRYSTAL:
				return CurrencyUtils.GetIconID((int)CurrencyType.CT_CRYSTAL);
			case RewardContentType.RCT_GOLD:
				return CurrencyUtils.GetIconID((int)CurrencyType.CT_GOLD);
			case RewardContentType.RCT_DIAMOND:
				return CurrencyUtils.GetIconID((int)CurrencyType.CT_DIAMOND);
			case RewardContentType.RCT_WINERES:
				return CurrencyUtils.GetIconID((int)CurrencyType.CT_WINE);
			case RewardContentType.RCT_HERO:
				UnitBaseInfo uInfo = hReader.getInfo(id);
				return uInfo.headIcon.GetValue();
			case RewardContentType.RCT_ITEM:
				ItemInfo iInfo = iReader.getInfo(id);
				return iInfo.iconID.GetValue();
			case RewardContentType.RCT_EXPERIENCE:
				break;

			case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
				break;
			case RewardContentType.RCT_PVESTAMINA:
				break;
		}
		return 0;
	}

	/// <summary>
	/// Returns the text id of the reward's name, using the same id rules as GetRewardIcon. Types
	/// without a name source return 0.
	/// </summary>
	static public uint GetRewardName(int id, RewardContentType type)
	{
		UnitBaseInfo_Reader hReader = UnitBaseInfo_Reader.getInstance();
		ItemInfo_Reader iReader = ItemInfo_Reader.getInstance();
		switch (type)
		{
			case RewardContentType.RCT_GOLD:
				return CurrencyUtils.GetNameID((int)CurrencyType.CT_GOLD);
			case RewardContentType.RCT_CRYSTAL:
				return CurrencyUtils.GetNameID((int)CurrencyType.CT_CRYSTAL);
			case RewardContentType.RCT_DIAMOND:
				return CurrencyUtils.GetNameID((int)CurrencyType.CT_DIAMOND);
			case RewardContentType.RCT_WINERES:
				return CurrencyUtils.GetNameID((int)CurrencyType.CT_WINE);


			case RewardContentType.RCT_HERO:
				UnitBaseInfo uInfo = hReader.getInfo(id);
				return uInfo.name.GetValue();
			case RewardContentType.RCT_ITEM:
				ItemInfo iInfo = iReader.getInfo(id);
				return iInfo.name.GetValue();
					
			case RewardContentType.RCT_EXPERIENCE:
				break;

			case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
				break;
			case RewardContentType.RCT_PVESTAMINA:
				break;
		}
		return 0;
		
	}

	/// <summary>
	/// Follows the same pattern for the description text id. Only currencies, heroes and items have
	/// one, and everything else returns 0.
	/// </summary>
	static public uint GetRewardDesc(int id, RewardContentType type)
	{
		UnitBaseInfo_Reader hReader = UnitBaseInfo_Reader.getInstance();
		ItemInfo_Reader iReader = ItemInfo_Reader.getInstance();
		switch (type)
		{
			case RewardContentType.RCT_GOLD:
				return CurrencyUtils.GetDescID((int)CurrencyType.CT_GOLD);
			case RewardContentType.RCT_CRYSTAL:
				return CurrencyUtils.GetDescID((int)CurrencyType.CT_CRYSTAL);
			case RewardContentType.RCT_DIAMOND:
				return CurrencyUtils.GetDescID((int)CurrencyType.CT_DIAMOND);
			case RewardContentType.RCT_WINERES:
				return CurrencyUtils.GetDescID((int)CurrencyType.CT_WINE);

			case RewardContentType.RCT_HERO:
				UnitBaseInfo uInfo = hReader.getInfo(id);
				return uInfo.desc.GetValue();
			case RewardContentType.RCT_ITEM:
				ItemInfo iInfo = iReader.getInfo(id);
				return iInfo.desc.GetValue();

			case RewardContentType.RCT_EXPERIENCE:
				break;
		}
		return 0;
	}

	/// <summary>
	/// Produces the id that Parse passes to the name and icon lookups. It is a CurrencyType value
	/// for currencies, the hero or item type from the body otherwise, and 0 when the type carries
	/// no id. For example, a gold content returns (int)CurrencyType.CT_GOLD no matter what its body
	/// holds.
	/// </summary>
	static public int GetRewardID(RewardContentInfo contentInfo)
	{
		RewardContentType type = (RewardContentType)contentInfo.rewardType.GetValue();
		switch (type)
		{
			case RewardContentType.RCT_GOLD:
				return (int)CurrencyType.CT_GOLD;
			case RewardContentType.RCT_CRYSTAL:
				return (int)CurrencyType.CT_CRYSTAL;
			case RewardContentType.RCT_DIAMOND:
				return (int)CurrencyType.CT_DIAMOND;
			case RewardContentType.RCT_WINERES:
				return (int)CurrencyType.CT_WINE;
			case RewardContentType.RCT_HERO:
				return (int)contentInfo.body.hero.heroType.GetValue();
			case RewardContentType.RCT_ITEM:
				return (int)contentInfo.body.item.itemType.GetValue();

			case RewardContentType.RCT_EXPERIENCE:
				return 0;
			case RewardContentType.RCT_PVESTAMINA:
				return 0;
		}
		return 0;
	}

	/// <summary>
	/// Reads the amount from the body member that matches the type. A hero always counts as 1, and
	/// PVE stamina uses the stamina field. Unlisted types give 0.
	/// </summary>
	static public uint GetRewardCount(RewardContentInfo contentInfo)
	{
		RewardContentType type = (RewardContentType)contentInfo.rewardType.GetValue();
		switch (type)
		{
			case RewardContentType.RCT_GOLD:
				return contentInfo.body.gold.count.GetValue();
			case RewardContentType.RCT_CRYSTAL:
				return contentInfo.body.crystal.count.GetValue();
			case RewardContentType.RCT_DIAMOND:
				return contentInfo.body.diamond.count.GetValue();
			case RewardContentType.RCT_HERO:
				return 1;
			case RewardContentType.RCT_ITEM:
				return contentInfo.body.item.count.GetValue();
			case RewardContentType.RCT_EXPERIENCE:
				return contentInfo.body.exp.count.GetValue();
			case RewardContentType.RCT_WINERES:
				return contentInfo.body.wineRes.count.GetValue();
			case RewardContentType.RCT_PVESTAMINA:
				return contentInfo.body.pveStamina.stamina.GetValue();
		}
		return 0;
	}
	/// <summary>
	/// Reads heroType whatever rewardType holds, so it is only meaningful for hero contents.
	/// </summary>
	static public uint GetRewardHero(RewardContentInfo content)
	{
		RewardContentType type = (RewardContentType)content.rewardType.GetValue();
		return content.body.hero.heroType.GetValue();
	}
	#endregion

	/// <summary>
	/// 根据奖励内容获取结构
	/// </summary>
	/// <param name="rewardInfo">奖励内容</param>
	/// <returns></returns>
	static public UI_Struct_ComplexItem Parse(RewardContentInfo rewardInfo)
	{
		// Under definite assignment every field of the struct must be set before it is returned.
		UI_Struct_ComplexItem item;
		int id = GetRewardID(rewardInfo);
		RewardContentType type = (RewardContentType)rewardInfo.rewardType.GetValue();

		item.m_ID = id;
		item.m_Type = type;
		item.m_Name_ID = (int)GetRewardName(id, type);
		item.m_Icon_ID = (int)GetRewardIcon(id, type);
		item.m_Count = (int)GetRewardCount(rewardInfo);

		return item;
	}

	static public UI_Struct_ComplexItem[] Parse(List<RewardContentInfo> rewardInfoList)
	{
		// Flag is the write index into itemArray, which is sized to the list up front, so output
		// position i matches input position i. An empty list gives an empty array.
		int Flag = 0;
		int count = rewardInfoList.Count;
		UI_Struct_ComplexItem[] itemArray = new UI_Struct_ComplexItem[count];

		foreach (RewardContentInfo obj in rewardInfoList)
		{
			int id = GetRewardID(obj);
			RewardContentType type = (RewardContentType)obj.rewardType.GetValue();

			itemArray[Flag].m_ID = id;
			itemArray[Flag].m_Type = type;
			itemArray[Flag].m_Name_ID = (int)GetRewardName(id, type);
			itemArray[Flag].m_Icon_ID = (int)GetRewardIcon(id, type);
			itemArray[Flag].m_Count = (int)GetRewardCount(obj);
			++Flag;
		}
		return itemArray;
	}

	/// <summary>
	/// 根据奖励类型 数量 以及资源ID获取结构
	/// </summary>
	/// <param name="rewardType">类型</param>
	/// <param name="count">数量</param>
	/// <param name="rewardId">资源id</param>
	/// <returns></returns>
	static public UI_Struct_ComplexItem Parse(RewardContentType rewardType, int count, int rewardId)
	{
		// Unlike the RewardContentInfo overload, count and id come from the caller. GetRewardList
		// depends on this after choosing the id and count per type. For example, Parse(RCT_ITEM,
		// 3, 1001) gives m_Count 3 and takes its name and icon from ItemInfo entry 1001.
		UI_Struct_ComplexItem item;
		item.m_Type = rewardType;
		item.m_Count = count;
		item.m_ID = rewardId;
		item.m_Name_ID = (int)GetRewardName(rewardId, rewardType);
		item.m_Icon_ID = (int)GetRewardIcon(rewardId, rewardType);

		return item;
	}
	/// <summary>
	/// Credits a single reward type directly. Gold and crystal go through GainRes1 and GainRes2
	/// here, not GainGold and GainCrystal as in GainRes. Heroes, items, experience and other types
	/// do nothing.
	/// </summary>
	public static void AddRewardsInCastle(RewardContentType type, int count)
	{
		UserInfoManager manager = GameManager.UserInfoMgr;
		switch (type)
		{
			case RewardContentType.RCT_GOLD:
				manager.GainRes1(count);
				break;
			case RewardContentType.RCT_CRYSTAL:
				manager.GainRes2(count);
				break;
			case RewardContentType.RCT_DIAMOND:
				manager.GainDiamond(count);
				break;
			case RewardContentType.RCT_WINERES:
				manager.GainWine((uint)count);
				break;
			case RewardContentType.RCT_HERO:
				break;
			case RewardContentType.RCT_ITEM:
				break;
			case RewardContentType.RCT_EXPERIENCE:
				break;

		}
	}
	/// <summary>
	/// 掉落合并增加的道具
	/// </summary>
	/// <param name="contentList"></param>
	/// <returns></returns>
	public static List<RewardContentInfo> MergeRewardsItem(List<RewardContentInfo> contentList)
	{
		// The dictionary is keyed by item type. The first content seen for each type is stored and
		// later duplicates are added into it, so that first object is itself changed. Non-item
		// entries are passed over.
		Dictionary<uint, RewardContentInfo> itemDict = new Dictionary<uint, RewardContentInfo>();
		foreach (RewardContentInfo content in contentList)
		{
			//过滤掉材料
			if (content.rewardType.GetValue() != (byte)RewardContentType.RCT_ITEM)
			{
				continue;
			}
			uint itemID = content.body.item.itemType.GetValue();
			if (!itemDict.ContainsKey(itemID))
			{
				itemDict[itemID] = content;
			}
			else
			{
				RewardContentInfo _info = itemDict[itemID];
				// The sum is cast to ushort, so a total above 65535 keeps only its low 16 bits.
				// For example, counts 2 and 5 for the same item type leave one entry with count 7.
				ushort _count = (ushort)(content.body.item.count.GetValue() + _info.body.item.count.GetValue());
				_info.body.item.count.SetValue(_count);
			}
		}
		//移除材料
		contentList.RemoveAll(delegate(RewardContentInfo s) { return s.rewardType.GetValue() == (byte)RewardContentType.RCT_ITEM; });

		// The RemoveAll above took every item entry out of contentList, including the ones being
		// kept. The merged entries are therefore added back once each, after the non-item entries.
		// The list passed in is changed in place and also returned.
		foreach (RewardContentInfo v in itemDict.Values)
		{
			contentList.Add(v);
		}
		return contentList;
	}
	/// <summary>
	/// 相同的奖励叠加处理过滤
	/// </summary>
	/// <param name="contentList">需要过滤的集合</param>
	/// <returns></returns>
	public static List<RewardContentInfo> SumRewardContent(List<RewardContentInfo> contentList)
	{
		// Currency-like entries are summed into one deep clone per type, while items and heroes
		// are cloned one by one, so the caller's objects are never changed here.
		List<RewardContentInfo> resultList = new List<RewardContentInfo>();
		// sumSheet is indexed by the type's byte value, one slot per type, so the summed types
		// need values below 14. Any slot still null at the end had no entry of that type.
		RewardContentInfo[] sumSheet = new RewardContentInfo[14];
		foreach (RewardContentInfo obj in contentList)
		{
			byte index = obj.rewardType.GetValue();
			RewardContentType type = (RewardContentType)index;
			switch (type)
			{
				case RewardContentType.RCT_CRYSTAL:
					RewardContentInfo crystalContent = sumSheet[index];
					if (crystalContent == null)
					{
						// The first entry of a type is cloned, so later additions change the clone
						// rather than the caller's object.
						crystalContent = obj.DeepClone();
					}
					else
					{
						uint crystalCount = crystalContent.body.crystal.count.GetValue();
						uint objCrystalCount = obj.body.crystal.count.GetValue();
						// The uint addition wraps silently on overflow in the default unchecked
						// context.
						crystalContent.body.crystal.count.SetValue(crystalCount + objCrystalCount);
					}
					sumSheet[index] = crystalContent;
					break;
				case RewardContentType.RCT_DIAMOND:
					RewardContentInfo diamondContent = sumSheet[index];
					if (diamondContent == null)
					{
						diamondContent = obj.DeepClone();
					}
					else
					{
						uint diamondCount = diamondContent.body.diamond.count.GetValue();
						uint objDiamondCount = obj.body.diamond.count.GetValue();
						diamondContent.body.diamond.count.SetValue(diamondCount + objDiamondCount);
					}
					sumSheet[index] = diamondContent;
					break;
				case RewardContentType.RCT_EXPERIENCE:
					RewardContentInfo expContent = sumSheet[index];
					if (expContent == null)
					{
						expContent = obj.DeepClone();
					}
					else
					{
						uint expCount = expContent.body.exp.count.GetValue();
						uint objExpCount = obj.body.exp.count.GetValue();
						expContent.body.exp.count.SetValue(expCount + objExpCount);
					}
					sumSheet[index] = expContent;
					break;
				case RewardContentType.RCT_GOLD:
					RewardContentInfo goldContent = sumSheet[index];
					if (goldContent == null)
					{
						goldContent = obj.DeepClone();
					}
					else
					{
						uint goldCount = goldContent.body.gold.count.GetValue();
						uint objGoldCount = obj.body.gold.count.GetValue();
						goldContent.body.gold.count.SetValue(goldCount + objGoldCount);
					}
					sumSheet[index] = goldContent;
					break;
				case RewardContentType.RCT_SHIELD_TIME:
					RewardContentInfo shieldContent = sumSheet[index];
					if (shieldContent == null)
					{
						shieldContent = obj.DeepClone();
					}
					else
					{
						uint shieldCount = shieldContent.body.shieldTime.count.GetValue();
						uint objShieldCount = obj.body.shieldTime.count.GetValue();
						shieldContent.body.shieldTime.count.SetValue(shieldCount + objShieldCount);
					}
					sumSheet[index] = shieldContent;
					break;
				case RewardContentType.RCT_WINERES:
					RewardContentInfo wineContent = sumSheet[index];
					if (wineContent == null)
					{
						wineContent = obj.DeepClone();
					}
					else
					{
						uint wineCount = wineContent.body.wineRes.count.GetValue();
						uint objWineCount = obj.body.wineRes.count.GetValue();
						wineContent.body.wineRes.count.SetValue(wineCount + objWineCount);
					}
					sumSheet[index] = wineContent;
					break;
				// PVP stamina entries are dropped from the result, and so is any type with no case
				// here.
				case RewardContentType.RCT_PVPSTAMINA:
					break;
				case RewardContentType.RCT_ITEM:
					resultList.Add(obj.DeepClone());
					break;
				case RewardContentType.RCT_HERO:
					resultList.Add(obj.DeepClone());
					break;
			}
		}

		// Summed entries are appended after all items and heroes, in ascending type value order.
		// For example, gold 100, item A x2, gold 50 and item A x3 give the two item clones first
		// and then gold 150.
		foreach (RewardContentInfo info in sumSheet)
		{
			if (info == null)
			{
				continue;
			}
			resultList.Add(info);
		}
		// Items are only cloned in the switch above, so their counts are merged here. In the
		// example, the two item A clones become one entry with count 5, placed after gold 150.
		resultList = MergeRewardsItem(resultList);
		return resultList;

	}
}
