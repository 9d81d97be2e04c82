/*
 * Builds, checks, deducts and combines resource costs for the current player. A CostInfo holds a
 * list of CostContentInfo entries, each tagged with a CostContentType and keeping its amount in
 * the matching body field: gold, crystal, diamond, or item with an item type. The affordability
 * checks and HandleCost read the player's holdings through GameManager.UserInfoMgr. HandleCost
 * runs no affordability test itself, so any CanAfford check has to come before it. AddCost and
 * MinusCost merge entries by type in place, and the GetCostCount overloads turn a CostInfo back
 * into plain counts, all through the single instance from GetInstance.
 */
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// 消耗
/// </summary>
public class CostManager
{
	/// <summary>
    /// 构造
    /// </summary>
    private CostManager()
    { }

	/// <summary>
    /// 实例
    /// </summary>
    private static CostManager mInstance = new CostManager();

    /// <summary>
    /// 获取管理类
    /// </summary>
    /// <returns>管理类</returns>
    public static CostManager GetInstance()
    {
        return mInstance;
    }

	/// <summary>
	/// 构建消费信息
	/// </summary>
	/// <param name="count">消费数量</param>
	/// <param name="costType">消费类型</param>
	/// <returns>消费信息</returns>
	public CostInfo NewCostInfo(uint count, CostContentType costType, uint itemTypeId = 0)
	{
		// The result always holds exactly one entry. For a type outside the four handled ones,
		// that entry keeps its type tag but has no body field filled.
		CostInfo costInfo = new CostInfo();

		
		CostContentInfo info = new CostContentInfo();
		// Every reader in this class picks its body field by this tag, so the tag must match the
		// body filled below.
		info.costType.SetValue((byte)costType); //设置费用类型
		info.body = new CostContentInfo.BODY();

		switch (costType) //根据费用类型
		{
			case CostContentType.CCT_GOLD: //是金币
				info.body.gold = new CostContentInfo.BODY.Gold();
				info.body.gold.count.SetValue(count);
				break;
			case CostContentType.CCT_CRYSTAL: //是水晶
				info.body.crystal = new CostContentInfo.BODY.Crystal();
				info.body.crystal.count.SetValue(count);
				break;
			case CostContentType.CCT_DIAMOND: //是钻石
				info.body.diamond = new CostContentInfo.BODY.Diamond();
				info.body.diamond.count.SetValue(count);
				break;
			case CostContentType.CCT_ITEM: //是物品
				info.body.item = new CostContentInfo.BODY.Item();
				info.body.item.count.SetValue(count);
				// An itemTypeId of 0 means no item was named, so the player's rune stone type from
				// UserInfoMgr is used; e.g. NewCostInfo(3, CCT_ITEM) costs 3 rune stones.
				if(0 == itemTypeId)
					info.body.item.itemType.SetValue(GameManager.UserInfoMgr.getRuneStoneTypeId());
				else
					info.body.item.itemType.SetValue(itemTypeId);
				break;
			default:
				break;
		}

		costInfo.costDetails = new List<CostContentInfo>();
		costInfo.costDetails.Add(info);

		return costInfo;
	}

	/// <summary>
	/// 获取费用类型
	/// </summary>
	/// <param name="cost">消费信息</param>
	/// <returns>费用类型</returns>
	public CostContentType GetCostType(CostInfo cost)
	{
		// Only the first entry is read, so the other types in a multi-entry cost are ignored; an
		// empty costDetails list makes the List indexer throw ArgumentOutOfRangeException.
		return (CostContentType)cost.costDetails[0].costType.GetValue();
	}



	#region 支付
	/// <summary>
    /// 支付(无检查)
    /// </summary>
    /// <param name="costInfo">支付信息</param>
	/// <returns>是否合法</returns>
	public bool CanAfford(CostInfo costInfo)
	{
		// Every entry must be covered. The first entry the player cannot pay, or any entry of an
		// unhandled type, returns false at once; an empty list returns true.
		UserInfoManager infoMgr = GameManager.UserInfoMgr;

		List <CostContentInfo> cost = costInfo.costDetails;
		foreach (CostContentInfo info in cost)
		{
			CostContentType costType = (CostContentType)info.costType.GetValue();
			switch (costType)
			{
				case CostContentType.CCT_GOLD:
                    if (!infoMgr.HaveRes1((int)info.body.gold.count.GetValue()))
                    {
                        return false;
                    }
					break;
				case CostContentType.CCT_CRYSTAL:
					if (!infoMgr.HaveRes2((int)info.body.crystal.count.GetValue()))
					{
                       return false;
					}
					break;
				case CostContentType.CCT_DIAMOND:
					if (!infoMgr.HaveMoney((int)info.body.diamond.count.GetValue()))
					{
                        return false;
 					}
					break;
				case CostContentType.CCT_ITEM:
					CostContentInfo.BODY.Item itemCost = info.body.item;//道具费用
					// The item count is looked up for the entry's own item type, and holding fewer
					// than the entry asks for fails the whole cost.
					uint itemCount = infoMgr.getUserItemCount(itemCost.itemType.GetValue());//拥有的数量

                    if(itemCount < itemCost.count.GetValue())
                    {
                        return false;
                    }

					break;
				default:
                    return false;
			}
		} 

        return true;
	}

	/// <summary>
	/// 支付(指定资源种类时)
	/// </summary>
	/// <param name="costInfo">支付信息</param>
	/// <returns>是否合法</returns>
	public bool CanAfford(CostInfo costInfo,CostContentType resType)
	{
		// This overload answers for one resource type only. It returns true at the first entry of
		// resType the player can pay, and false when no entry of that type exists, none is
		// affordable, or the list is empty.
		UserInfoManager infoMgr = GameManager.UserInfoMgr;

		List<CostContentInfo> cost = costInfo.costDetails;
		foreach (CostContentInfo info in cost)
		{
			CostContentType costType = (CostContentType)info.costType.GetValue();

			// Entries of other types are skipped, so their amounts play no part in the result.
			if(resType == costType)
			{
				switch (costType)
				{
					case CostContentType.CCT_GOLD:
						if (infoMgr.HaveRes1((int)info.body.gold.count.GetValue()))
						{
							return true;
						}
						break;
					case CostContentType.CCT_CRYSTAL:
						if (infoMgr.HaveRes2((int)info.body.crystal.count.GetValue()))
						{
							return true;
						}
						break;
					case CostContentType.CCT_DIAMOND:
						if (infoMgr.HaveMoney((int)info.body.diamond.count.GetValue()))
						{
							return true;
						}
						break;
					case CostContentType.CCT_ITEM:
						CostContentInfo.BODY.Item itemCost = info.body.item;//道具费用
						uint itemCount = infoMgr.getUserItemCount(itemCost.itemType.GetValue());//拥有的数量

						if(itemCount >= itemCost.count.GetValue())
						{
							return true;
						}

						break;
					default:
						return false;
				}
			}
		} 

		return false;
	}
	
	// 支付(指定类型、数量)
	public bool CanAfford(uint costCount, CostContentType resType, uint itemId=0)
	{
		// Tests a bare amount without building a CostInfo; an unhandled type gives false.
		UserInfoManager infoMgr = GameManager.UserInfoMgr;
		switch (resType)
		{
			case CostContentType.CCT_GOLD:
				return infoMgr.HaveRes1((int)costCount);
			case CostContentType.CCT_CRYSTAL:
				return infoMgr.HaveRes2((int)costCount);
			case CostContentType.CCT_DIAMOND:
				return infoMgr.HaveMoney((int)costCount);
			case CostContentType.CCT_ITEM:
				// As in NewCostInfo, an itemId of 0 stands for the rune stone type, so the default
				// call checks rune stones.
				if(0 == itemId)
					return costCount <= infoMgr.getUserItemCount(infoMgr.getRuneStoneTypeId());
				else
					return costCount <= infoMgr.getUserItemCount(itemId);
			default:
				return false;
		}
	}

	/// <summary>
	/// 支付（仅为金币使用）
	/// </summary>
	/// <param name="synItem"></param>
	/// <returns></returns>
	public bool CanAffordGold(SyntheItem synItem)
	{
		// Only gold synthesis items are tested; any other SynthesizationItemType reaches the
		// default case and the method returns false.
		SynthesizationItemType syntheCostType = (SynthesizationItemType)synItem.type.GetValue();

		UserInfoManager infoMgr = GameManager.UserInfoMgr;
		switch ( syntheCostType )
		{
			case SynthesizationItemType.SIT_GOLD:
				{
					return infoMgr.HaveRes1( (int)synItem.body.gold.count.GetValue() );
				}
			default:
				{

				}
				break;
		}
		return false;
	}

	/// <summary>
	/// 支付(协议SyntheItem)
	/// </summary>
	/// <param name="synItem"></param>
	/// <returns></returns>
	public bool CanAfford(SyntheItem synItem)
	{
		// Gold and item synthesis costs are tested; any other type returns false.
		SynthesizationItemType syntheCostType = (SynthesizationItemType)synItem.type.GetValue();
		
		UserInfoManager infoMgr = GameManager.UserInfoMgr;
		
		switch (syntheCostType)
		{
			case SynthesizationItemType.SIT_GOLD:
			{
				return infoMgr.HaveRes1((int)synItem.body.gold.count.GetValue());
			}
			case SynthesizationItemType.SIT_ITEM:
			{
				uint costItemId         = synItem.body.item.itemType.GetValue();
				uint costItemCount      = synItem.body.item.count.GetValue();
				uint userHasItemCount   = infoMgr.getUserItemCount(costItemId);
				// Both counts are cast to int before comparing; e.g. a cost of 4 against 3 held
				// gives false, and a cost of 3 against 3 held gives true.
				return ((int)costItemCount <= (int)userHasItemCount);
			}
			default:
			{
			}
			break;
		}
		return false;
	}
	#endregion


	#region//消耗(无检查)

	/// <summary>
	/// 处理消费
	/// </summary>
	/// <param name="costInfo">购买信息</param>
	public void HandleCost(CostInfo costInfo, bool broadcast=true)
	{
		// Each currency entry is passed to its UserInfoMgr spend method with no balance test
		// first, so an affordability check belongs before this call; broadcast is handed on to
		// every spend call.
		UserInfoManager infoMgr = GameManager.UserInfoMgr;

		List<CostContentInfo> cost = costInfo.costDetails;

		foreach (CostContentInfo info in cost)
		{
			CostContentType costType = (CostContentType)info.costType.GetValue();
			switch (costType)
			{
				case CostContentType.CCT_CRYSTAL:
					infoMgr.Res2SpendNoCheck( (int) info.body.crystal.count.GetValue(), broadcast );
					break;
				case CostContentType.CCT_GOLD:
					infoMgr.Res1SpendNoCheck( (int) info.body.gold.count.GetValue(), broadcast );
					break;
				case CostContentType.CCT_DIAMOND:
					infoMgr.DiamondSpendNoCheck( (int) info.body.diamond.count.GetValue(), broadcast );
					break;
				case CostContentType.CCT_ITEM:
					break;
				default:
					break;
			}
		}

	}

	/// <summary>
	/// 处理合成消费（仅限SIT_GOLD）
	/// </summary>
	/// <param name="synItem"></param>
	public void HandleCost(SyntheItem synItem)
	{
		// Only SIT_GOLD spends gold here, always with broadcast set to true; other synthesis types
		// change nothing.
		SynthesizationItemType costType = (SynthesizationItemType)synItem.type.GetValue();	
		
		UserInfoManager infoMgr = GameManager.UserInfoMgr;
		
		switch (costType)
		{
		case SynthesizationItemType.SIT_GOLD:
			{
				infoMgr.Res1SpendNoCheck((int)synItem.body.gold.count.GetValue(), true);
			}
			break;
		default:
			{

			}
			break;
		}
	}
	#endregion

	#region//消耗运算(无检查)

	/// <summary>
	/// 增加消费项目
	/// </summary>
	/// <param name="sumCost">消费总和</param>
	/// <param name="eleCost">消费元素</param>
	public void AddCost(ref CostInfo sumCost, CostInfo eleCost)
	{
		// sumCost is passed by ref, so a null total is replaced with a new CostInfo that the
		// caller then holds.
		if (null == sumCost)
		{
			sumCost = new CostInfo();
		}

		// A null element adds nothing, and sumCost keeps whatever it held, or stays newly created.
		if (null == eleCost)
		{
			eleCost = new CostInfo();
			return;
		}

		foreach (CostContentInfo newCostInfo in eleCost.costDetails)
		{
			// costTypeExits stays true until an entry of the same type absorbs the amount; it
			// keeps the scan going and also decides the append below.
			bool costTypeExits = true;

			// The scan stops at the first entry that absorbs the amount, so it is added to one
			// entry only.
			for (int i = 0; i != sumCost.costDetails.Count && costTypeExits; ++i)
			{
				byte costType = sumCost.costDetails[i].costType.GetValue();

				if (costType == newCostInfo.costType.GetValue())
				{
					costTypeExits = false;
					switch ((CostContentType)costType) //不同消费类型，增加的方式不同
					{
						case CostContentType.CCT_CRYSTAL:
							uint crystCount = sumCost.costDetails[i].body.crystal.count.GetValue() + newCostInfo.body.crystal.count.GetValue(); //计算水晶消费
							sumCost.costDetails[i].body.crystal.count.SetValue(crystCount); //设置水晶消费
							break;
						case CostContentType.CCT_GOLD:
							uint goldCount = sumCost.costDetails[i].body.gold.count.GetValue() + newCostInfo.body.gold.count.GetValue(); //计算金币消费
							sumCost.costDetails[i].body.gold.count.SetValue(goldCount);
							break;
						case CostContentType.CCT_DIAMOND:
							uint dimdCount = sumCost.costDetails[i].body.diamond.count.GetValue() + newCostInfo.body.diamond.count.GetValue(); //计算钻石消费
							sumCost.costDetails[i].body.diamond.count.SetValue(dimdCount);
                            
                            break;
						case CostContentType.CCT_ITEM:
							// Item entries merge only when their item types also match; otherwise
							// the flag is set back and the scan moves on. E.g. sum {gold 100, item
							// type 5 ×2} plus {item type 7 ×3} finds no match and appends a new
							// item entry, while plus {gold 50} raises gold to 150.
							if (sumCost.costDetails[i].body.item.itemType.GetValue() == newCostInfo.body.item.itemType.GetValue()) //是节道具的消费才可以累加
							{
								uint itemCount = sumCost.costDetails[i].body.item.count.GetValue() + newCostInfo.body.item.count.GetValue(); //计算物品消费
								sumCost.costDetails[i].body.item.count.SetValue(itemCount);
							}
							else //否则是消费项目增加
							{
								costTypeExits = true;
								break;
							}
                            break;
						default:
							break;
					}
				}
			}

			//消费项目增加
			if (costTypeExits)
			{
				// The flag is still set here when no entry of the same type, or for items the same
				// item type, was found, so the amount becomes a new entry of the total.
				sumCost.costDetails.Add(newCostInfo.DeepClone());
			}
		}
	}

    /// <summary>
    ///  减法，第二参数为负数
    /// </summary>
    /// <param name="sumCost"></param>
    /// <param name="eleCost"></param>
    public void MinusCost( ref CostInfo sumCost, ref CostInfo eleCost )
    {
        // Mirrors AddCost with subtraction: e.g. total {gold 150} minus {gold 50} leaves gold 100.
        // Items are subtracted only where their item types match, and this scan has no early stop,
        // so every matching entry in the total is reduced.
        if ( null == sumCost )
        {
            sumCost = new CostInfo();
        }

        if ( null == eleCost )
        {
            eleCost = new CostInfo();
            return;
        }

        foreach ( CostContentInfo newCostInfo in eleCost.costDetails )
        {
            bool costTypeExits = true;
            
            for ( int i = 0; i != sumCost.costDetails.Count; ++i )
            {
                CostContentType costType = (CostContentType)sumCost.costDetails[i].costType.GetValue();
                
                if ( (int)costType == newCostInfo.costType.GetValue() )
                {
                    costTypeExits = false;
                    
                    switch ( costType )
                    {
                        case CostContentType.CCT_CRYSTAL:
                            uint crystCount = sumCost.costDetails[i].body.crystal.count.GetValue() - newCostInfo.body.crystal.count.GetValue();//计算水晶消费
                            sumCost.costDetails[i].body.crystal.count.SetValue( crystCount );//设置水晶消费
                            break;
                        case CostContentType.CCT_GOLD:
                            uint goldCount = sumCost.costDetails[i].body.gold.count.GetValue() - newCostInfo.body.gold.count.GetValue();//计算金币消费
                            sumCost.costDetails[i].body.gold.count.SetValue( goldCount );
                            break;
                        case CostContentType.CCT_DIAMOND:
                            uint dimdCount = sumCost.costDetails[i].body.diamond.count.GetValue() - newCostInfo.body.diamond.count.GetValue();//计算钻石消费
                            sumCost.costDetails[i].body.diamond.count.SetValue( dimdCount );

                            break;
                        case CostContentType.CCT_ITEM:
                            if ( sumCost.costDetails[i].body.item.itemType.GetValue() == newCostInfo.body.item.itemType.GetValue() )//是节道具的消费才可以累加
                            {
                                uint itemCount = sumCost.costDetails[i].body.item.count.GetValue() - newCostInfo.body.item.count.GetValue();//计算物品消费
                                sumCost.costDetails[i].body.item.count.SetValue( itemCount );
                            }
                            else//否则是消费项目增加
                            {
                                costTypeExits = true;
                                break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
	#endregion


	public uint GetResCount(CostContentType resType, uint itemId=0)
	{
		// Current holdings are read straight from MyResources; an unhandled type keeps the initial
		// 0, and an itemId of 0 again means rune stones.
		uint resCount = 0;

		UserInfoManager infoMgr = GameManager.UserInfoMgr;

		switch (resType)
		{
			case CostContentType.CCT_GOLD:
				resCount = infoMgr.MyResources.Res1;
				break;
			case CostContentType.CCT_CRYSTAL:
				resCount = infoMgr.MyResources.Res2;
				break;
			case CostContentType.CCT_DIAMOND:
				resCount = infoMgr.MyResources.Diamond;
				break;
			case CostContentType.CCT_ITEM:
				if(0 == itemId)
					resCount = infoMgr.getUserItemCount(infoMgr.getRuneStoneTypeId());
				else
					resCount = infoMgr.getUserItemCount(itemId);
				break;
		}

		return resCount;
	}

	/// <summary>
	/// 获取消费值
	/// </summary>
	/// <returns></returns>
	public uint GetCostCount(CostInfo cost)
	{
		// Only the first entry is read, because the break after the switch ends the loop; e.g.
		// {gold 100, crystal 20} gives 100. An empty list, or an unhandled first type, gives 0.
		uint costCount = 0;
		foreach (CostContentInfo info in cost.costDetails)
		{
			CostContentType costType = (CostContentType)info.costType.GetValue();
			switch (costType)
			{
				case CostContentType.CCT_GOLD:
					costCount = info.body.gold.count.GetValue();
					break;
				case CostContentType.CCT_CRYSTAL:
					costCount = info.body.crystal.count.GetValue();
					break;
				case CostContentType.CCT_DIAMOND:
					costCount = info.body.diamond.count.GetValue();
					break;
				case CostContentType.CCT_ITEM:
					costCount = info.body.item.count.GetValue();
					break;
				default:
					break;	
			}
			break;
		}

		return costCount;
	}

	/// <summary>
	/// 获取消费值
	/// </summary>
	/// <returns></returns>
	public uint GetCostCount(CostInfo cost, CostContentType resType, uint itemId=0)
	{
		// Returns the amount of the first entry whose type is resType, or 0 when no entry has that
		// type.
		uint costCount = 0;

		foreach (CostContentInfo info in cost.costDetails)
		{
			if(info.costType.GetValue() == (uint)resType)
			{
				switch (resType)
				{
					case CostContentType.CCT_GOLD:
						costCount = info.body.gold.count.GetValue();
						break;
					case CostContentType.CCT_CRYSTAL:
						costCount = info.body.crystal.count.GetValue();
						break;
					case CostContentType.CCT_DIAMOND:
						costCount = info.body.diamond.count.GetValue();
						break;
					case CostContentType.CCT_ITEM:
						// With itemId 0, the first item entry of any item type counts. Otherwise,
						// entries of other item types are skipped by continue, which resumes the
						// foreach before the break below can end it. E.g. {item 5 ×2, item 7 ×3}
						// with itemId 7 gives 3.
						if( 0 == itemId )
						{
							costCount = info.body.item.count.GetValue();
						}
						else if( itemId == info.body.item.itemType.GetValue() )
						{
							costCount = info.body.item.count.GetValue();
						}
						else
						{
							continue;
						}

						break;
					default:
						break;	
				}
				break;
			}
		}
		return costCount;
	}

	#region//取消费

	/// <summary>
	/// 消费数据结构
	/// </summary>
	public struct CostInfoData
	{
		/// <summary>
		/// A flat copy of one cost entry, with the amount taken out of its type-specific body
		/// field.
		/// </summary>
		public CostContentType type;
		public uint count;
		/// <summary>
		/// Filled only for item entries; for other types it keeps the default 0.
		/// </summary>
		public uint itemId;
	}

	/// <summary>
	/// 获取消费集合
	/// </summary>
	/// <param name="cost">消费信息</param>
	/// <param name="countList">消费集合</param>
	/// <returns></returns>
	public uint GetCostCount(CostInfo cost, ref List<CostManager.CostInfoData> countList)
	{
		// countList is rebuilt from scratch, so it must not be null, and its previous contents are
		// discarded.
		if (countList.Count !=0)
		{
			countList.Clear();
		}
		// One record is added for each entry of a handled type, in list order. Entries of other
		// types are skipped, so the returned count can be lower than costDetails.Count.
		foreach (CostContentInfo info in cost.costDetails)
		{
			{
				CostContentType costType = (CostContentType)info.costType.GetValue();

				switch (costType)
				{
					case CostContentType.CCT_GOLD:
					{
						CostInfoData data = new CostInfoData();
						data.type = CostContentType.CCT_GOLD;
						data.count = info.body.gold.count.GetValue();
						countList.Add(data);
					}
					break;
					case CostContentType.CCT_CRYSTAL:
					{
						CostInfoData data = new CostInfoData();
						data.type = CostContentType.CCT_CRYSTAL;
						data.count = info.body.crystal.count.GetValue();
						countList.Add(data);
					}
						break;
					case CostContentType.CCT_DIAMOND:
					{
						CostInfoData data = new CostInfoData();
						data.type = CostContentType.CCT_DIAMOND;
						data.count = info.body.diamond.count.GetValue();
						countList.Add(data);
					}
						break;
					case CostContentType.CCT_ITEM:
					{
						CostInfoData data = new CostInfoData();
						data.type = CostContentType.CCT_ITEM;
						data.count = info.body.item.count.GetValue();
						data.itemId = info.body.item.itemType.GetValue();
						countList.Add(data);
					}
						break;
					default:
						break;
				}
			}
		}
		return (uint)countList.Count;
	}
	#endregion
}
