/*
 * Keeps one gallery of hero id groups, read from the evolve-change table, and sorts it for the
 * hero screen. GetInstance builds it on first use: one unowned entry is made per group.
 * ReCollectHeroGalleryData then marks the groups the player owns and gives each unowned entry a
 * created hero carrying its exchange-record star level, and HeroGallerySorter orders the list.
 * Owned entries are ordered by the general comparer chain, and unowned ones by whether the player
 * can afford to exchange them. Each GetFirst* query walks the sorted list and returns the position
 * of the first owned entry that meets its condition, or -1, so a result holds only until the next
 * RefreshHeroGallery.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

public class HeroControl {
	/// <summary>
	/// One gallery entry: the ids of a hero group, whether one of them is owned, and the info shown
	/// for it. Being a struct, an element read from the list is a copy, so changes must be written
	/// back by index, as ReCollectHeroGalleryData does.
	/// </summary>
	public struct Hero_Gallery_Unit{
		public UInt16[] heroGroup;
		public bool owned;
		public HeroAllInfo allInfo;
		/// <summary>
		/// Linear scan of the group's ids, false for an empty group, so a hero matches its group
		/// whichever id of the group it carries, not only the first.
		/// </summary>
		public bool isOneOfGrp(UInt16 id) {
			foreach (UInt16 i in heroGroup) {
				if (i == id) {
					return true;
				}
			}
			return false;
		}
	}

	//*** 使用服务器的数据的Reader *** 
	
	private HeroExchangeInfo_Reader mHeroExChangeInfoReader;
	private StarLevelInfo_Reader mStarLevelInfoReader;
    private HeroExclusiveInfo_Reader mHeroExclusiveInfoReader;
    private SkillInfoC_Reader mSkillInfoReader;
	private GiftInfo_Reader mGiftInfoReader;

	/// <summary>
	/// Built once in the constructor; afterwards the set of entries stays the same and only their
	/// info, owned flags and order change.
	/// </summary>
	private List<Hero_Gallery_Unit> mHeroGallery;

	/// <summary>
	/// Order matters: InitHeroGalleryData creates the list that the recollect step fills, and the
	/// second pass of that step gives every entry an allInfo before the sort reads owned entries'
	/// info.
	/// </summary>
	private HeroControl() {
		mHeroExChangeInfoReader = DataReaderClassEx<HeroExchangeInfo, HeroExchangeInfo_Reader>.getInstance();
		mStarLevelInfoReader = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance();
		mHeroExclusiveInfoReader = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance();
		mSkillInfoReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();
		mGiftInfoReader = DataReaderClassEx<GiftInfo, GiftInfo_Reader>.getInstance();

		InitHeroGalleryData();
		ReCollectHeroGalleryData();
		mHeroGallery.Sort(HeroGallerySorter);
	}

	private static HeroControl mInstance = null;

	/// <summary>
	/// Created lazily on first call, with the player's heroes at that moment; RefreshHeroGallery
	/// collects them again.
	/// </summary>
	public static HeroControl GetInstance() {
		if (mInstance == null) {
			mInstance = new HeroControl();
		}
		return mInstance;
	}

	/// <summary>
	/// The gallery in its sorted order, as the hero screen lists it; the GetFirst* positions index
	/// into it.
	/// </summary>
	public List<Hero_Gallery_Unit> GetHeroGallery() {
		return mHeroGallery;
	}

	/// <summary>
	/// Marks the owned groups again (a hero gained or evolved) and sorts the gallery anew.
	/// </summary>
	public void RefreshHeroGallery() {
		ReCollectHeroGalleryData();
		mHeroGallery.Sort(HeroGallerySorter);
	}

	/// <summary>
	/// One entry per id group, in the reader's order, each starting unowned with no info.
	/// </summary>
	private void InitHeroGalleryData() {
		mHeroGallery = new List<Hero_Gallery_Unit>();
		var heroIdGroup = DataReaderClassEx<HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader>.getInstance().GetHeroIDGroup();
		foreach (HeroEvolveChangeInfo_Reader.HeroIDGrp grp in heroIdGroup) {
			Hero_Gallery_Unit unit;
			unit.heroGroup = grp.idList;
			unit.owned = false;
			unit.allInfo = null;
			mHeroGallery.Add(unit);
		}
	}

	/// <summary>
	/// Two passes. First, each of the player's heroes is matched to the first group containing its
	/// id; heroes in no group are skipped, and if two owned heroes fall in one group the later
	/// one's info is kept. Second, each entry still unowned gets a freshly created hero for the
	/// group's first id so it can be displayed.
	/// </summary>
	private void ReCollectHeroGalleryData() {
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		var heroCount = userInfoMgr.getHeroCount();
		for (int i = 0; i != heroCount; i++) {
			HeroAllInfo allInfo;
			userInfoMgr.getHeroAllInfoByPos(i, out allInfo);
			var index = mHeroGallery.FindIndex(s => {
				return s.isOneOfGrp(allInfo.serverHeroInfo.unitIndex.GetValue());
			});
			if (index == -1) {
				continue;
			}
			Hero_Gallery_Unit unit = mHeroGallery[index];
			unit.owned = true;
			unit.allInfo = allInfo;
			mHeroGallery[index] = unit;
		}

		// i holds the fixed entry count and j walks the entries; each modified copy is stored back
		// at j.
		for (int i = mHeroGallery.Count, j = 0; j != i; j++) {
			Hero_Gallery_Unit unit = mHeroGallery[j];
			if (unit.owned) {
				continue;
			}
			unit.allInfo = new HeroAllInfo();
			// The created hero uses the group's first id, which is also the id used for the
			// exchange lookup below.
			userInfoMgr.CreateHeroInfo(ref unit.allInfo, unit.heroGroup[0]);

			//get hero star,
			var unitIndex = unit.heroGroup[0];
			var exchangeChgInfo = getExchangeInfo(unitIndex);
			// Shown star level comes from the first gain entry of the exchange record, when the
			// group's first id has one; that record is assumed to have at least one gain detail.
			if (exchangeChgInfo != null) {
				var starLevel = exchangeChgInfo.gain.gainDetails[0].body.hero.starLevel.GetValue();
				unit.allInfo.serverHeroInfo.starLevel.SetValue(starLevel);
			}
			mHeroGallery[j] = unit;
		}
	}

	//*** 排序器 *** 
	//以下为英雄列表的3种排序器的排序因子，
	//优先级按照 1.进化等级 2.等级 3.星级 4.英雄碎片
	public int HeroLvComparer(HeroAllInfo a, HeroAllInfo b) {
		// Descending by unit level: a higher level returns -1 so it sorts earlier, e.g. levels 30
		// and 20 give -1.
		byte aLv = a.serverHeroInfo.unitLevel.GetValue();
		byte bLv = b.serverHeroInfo.unitLevel.GetValue();
		if (aLv > bLv) {
			return -1;
		} else if (aLv < bLv) {
			return 1;
		} else {
			return 0;
		}
	}

	public int HeroStarLvComparer(HeroAllInfo a, HeroAllInfo b) {
		// Descending by star level, with the same sign convention as the level comparer.
		byte aStar = a.serverHeroInfo.starLevel.GetValue();
		byte bStar = b.serverHeroInfo.starLevel.GetValue();
		if (aStar == bStar) {
			return 0;
		} else {
			return aStar > bStar ? -1 : 1;
		}
	}

	/// <summary>
	/// Descending by how many of its star-up stone item the player holds. The stone type is the
	/// first cost item of starList[star - 1], so star 3 reads the third entry; the star level must
	/// be at least 1 and within the list.
	/// </summary>
	public int HeroStoneComparer(HeroAllInfo allinfo1, HeroAllInfo allinfo2) {
		var starLevelInfoReader = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance();
		byte allinfo1_star = allinfo1.serverHeroInfo.starLevel.GetValue();
		byte allinfo2_star = allinfo2.serverHeroInfo.starLevel.GetValue();

		StarLevelInfo starInfo1 = starLevelInfoReader.getInfo(allinfo1.serverHeroInfo.unitIndex.GetValue());
		StarLevelInfo starInfo2 = starLevelInfoReader.getInfo(allinfo2.serverHeroInfo.unitIndex.GetValue());
		uint allinfo1_stoneType = starInfo1.starList[allinfo1_star - 1].cost.costDetails[0].body.item.itemType.GetValue();
		uint allinfo2_stoneType = starInfo2.starList[allinfo2_star - 1].cost.costDetails[0].body.item.itemType.GetValue();

		uint allinfo1_stone = GameManager.UserInfoMgr.getUserItemCount(allinfo1_stoneType);
		uint allinfo2_stone = GameManager.UserInfoMgr.getUserItemCount(allinfo2_stoneType);
		if (allinfo1_stone == allinfo2_stone) {
			return 0;
		} else {
			return allinfo1_stone > allinfo2_stone ? -1 : 1;
		}
	}

	public int HeroGeneralSorter(HeroAllInfo a, HeroAllInfo b) {
		// Tie-break chain: evolve stage, level, star and stone count, each descending, then unit
		// id ascending, so only equal ids return 0.
		int cmpRes = HeroQualityComparer(a, b);
		if (cmpRes != 0) {
			return cmpRes;
		}
		cmpRes =  HeroLvComparer(a, b);
		 if (cmpRes != 0) { 
			return cmpRes;
		}
		cmpRes = HeroStarLvComparer(a, b);
		if (cmpRes != 0) {
			return cmpRes;
		}
		cmpRes = HeroStoneComparer(a, b);
		if (cmpRes != 0) {
			return cmpRes;
		}
		return  HeroIndexComparer(a.serverHeroInfo.unitIndex.GetValue(), b.serverHeroInfo.unitIndex.GetValue());
	}

	/// <summary>
	/// Ascending by id, used as the final tie-break.
	/// </summary>
	public int HeroIndexComparer(UInt16 index1, UInt16 index2) {
		if (index1 == index2) {
			return 0;
		} else {
			return index1 < index2 ? -1 : 1;
		}
	}

	public int HeroQualityComparer(HeroAllInfo a, HeroAllInfo b) {
		// Descending by evolveStage from the exclusive table, looked up by unit id on every
		// comparison.
		var exclusiveInfoReader = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance();
		byte aStage = exclusiveInfoReader.getInfo(a.serverHeroInfo.unitIndex.GetValue()).evolveStage.GetValue();
		byte bStage = exclusiveInfoReader.getInfo(b.serverHeroInfo.unitIndex.GetValue()).evolveStage.GetValue();
		if (aStage > bStage) {
			return -1;
		} else if (aStage < bStage) {
			return 1;
		} else {
			return 0;
		}
	}

	/// <summary>
	/// The hero's exchange record, or null when it has none: GetExchangeID throws for an id with no
	/// exchange record, and id 0 then finds no record.
	/// </summary>
	private HeroExchangeInfo getExchangeInfo(UInt16 unitIndex) {
		uint exchangeId = 0;
		try {
			exchangeId = mHeroExChangeInfoReader.GetExchangeID(unitIndex);
		} catch (KeyNotFoundException) {
		}
		return mHeroExChangeInfoReader.getInfo((int)exchangeId);
	}

	/// <summary>
	/// True when the player holds at least the count of the first cost item in the exchange record,
	/// e.g. a cost of 50 with 50 owned gives true; a hero with no record is never exchangeable.
	/// </summary>
	private bool isHeroCanbeExchanged(UInt16 unitIndex) {
		var exchangeInfo = getExchangeInfo(unitIndex);
		if (exchangeInfo == null) {
			return false;
		}
		var requestStoneId = exchangeInfo.cost.costDetails[0].body.item.itemType.GetValue();
		var requestStoneCount = exchangeInfo.cost.costDetails[0].body.item.count.GetValue();
		uint ownedStoneCount = GameManager.UserInfoMgr.getUserItemCount(requestStoneId);
		return ownedStoneCount >= requestStoneCount;
	}

	/// <summary>
	/// Owned entries always precede unowned ones and are ordered by HeroGeneralSorter. Between two
	/// unowned entries, an exchangeable one comes first; if both are exchangeable, the lower first
	/// id comes first; if neither is, 0 is returned and List.Sort, which is not stable, leaves
	/// their relative order open.
	/// </summary>
	public int HeroGallerySorter(Hero_Gallery_Unit a, Hero_Gallery_Unit b) {
		//一类1: 都已拥有，排序通用
		if (a.owned && b.owned) {
			return HeroGeneralSorter(a.allInfo, b.allInfo);
		} else if (a.owned) {
			return -1;
		} else if (b.owned) {
			return 1;
		}

		//类类2: 至少有一个还没拥有
		var unitIndexA = a.heroGroup[0];
		var unitIndexB = b.heroGroup[0];
		var aCanbeChanged = isHeroCanbeExchanged(unitIndexA);
		var bCanbeChanged = isHeroCanbeExchanged(unitIndexB);
		// Bit 0 marks a as exchangeable and bit 1 marks b, so 1 means only a, 2 only b, 3 both and
		// 0 neither.
		int changeDetail = (aCanbeChanged ? 1 : 0) + (bCanbeChanged ? 2 : 0);
		switch (changeDetail) {
			case 1:
				return -1;
			case 2:
				return 1;
			case 3:
				return HeroIndexComparer(unitIndexA, unitIndexB);
			default:
				return 0;
		}
	}
	/// <summary>
	/// 获取第一个可强化技能的index
	/// </summary>
	public int GetFirstHeroSkillCanBeUpgraded() {
        // index counts every entry, owned or not, so the returned value is a position in the
        // sorted gallery, as in the other GetFirst* methods.
        int index = 0;
        foreach (Hero_Gallery_Unit unit in mHeroGallery) {
            if (false == unit.owned) {
                ++index;
                continue;
            }

            HeroAllInfo allInfo = unit.allInfo;
            Hero hero = allInfo.serverHeroInfo;
            CostManager costMgr = CostManager.GetInstance();

            // exclusive info
            var unitIndex = hero.unitIndex.GetValue();
            HeroExclusiveInfo exclusive = mHeroExclusiveInfoReader.getInfo(unitIndex);
            var skillID = exclusive.InitiativeSkillId.GetValue();
            byte activeSkillLevel = hero.activeSkillLevel.GetValue();
            byte evolveLevel = exclusive.evolveStage.GetValue();

            // cost
            // 数据表中缺少最后一个（最高等级）技能升级消费信息，若当前技能升级数达到表中最大条目后无需继续判断可升级与否
            ActiveSkillCostInfo_Reader costReader = DataReaderClassEx<ActiveSkillCostInfo, ActiveSkillCostInfo_Reader>.getInstance();
            bool outOfRange = activeSkillLevel >= costReader.getData().Count;
            if (!outOfRange) {
                // The cost row is looked up with the current active skill level, so it holds the
                // cost and required evolution level of the next upgrade.
                ActiveSkillCostInfo costInfo = costReader.getInfo(activeSkillLevel);
                CostInfo cost = costInfo.cost;
                // Both the evolution stage requirement and affordability of the whole cost must
                // hold.
                if (evolveLevel >= costInfo.needEvolutionLevel.GetValue() && costMgr.CanAfford(cost)) {
                    return index;
                }
            }
            ++index;
        }

        return -1;
    }

	/// <summary>
	/// 获取可升级卡牌index
	/// </summary>
	public int GetFirstHeroCanUpgrade(){
		var gameMgr = GameManager.UserInfoMgr;
		int index = 0;
		foreach(Hero_Gallery_Unit unit in mHeroGallery) {
			if(false == unit.owned) {
				++index;
				continue;
			}
			
			HeroAllInfo allInfo = unit.allInfo;
			// Reads the first item in the hero's own item packet and requires its type to be among
			// the evolve info's needed exclusive equips; the packet must hold an item at position
			// 0.
			uint exclusiveEquipId = gameMgr.getHeroItemPacket(allInfo.serverHeroInfo.heroInstanceId.GetValue()).getItemAt(0).typeID.GetValue();
			bool exLevel1 = null != allInfo.evolveInfo.needExclusiveEquips.Find(typeId => 
			                                                                    typeId.GetValue() == exclusiveEquipId);
			int heroLevel = allInfo.evolveInfo.needHeroLv.GetValue();
			bool heroLv = allInfo.serverHeroInfo.unitLevel.GetValue() >= heroLevel;
			// Only the first evolve cost item is checked against the player's stock.
			int swordCount = (int)allInfo.evolveInfo.cost.costDetails[0].body.item.count.GetValue();
			uint swordId = allInfo.evolveInfo.cost.costDetails[0].body.item.itemType.GetValue();
			bool haveSwordCount = gameMgr.getUserItemCount(swordId) >= swordCount;

			bool squelage = haveSwordCount && heroLv && exLevel1;
			if(true == squelage) {
				return index;
			}
			++index;
		}
		return -1;
	}

	/// <summary>
	/// 获取装备可强化的专属武器
	/// </summary>
	public int GetFirstHeroExclusiveEquip(int type) {
        // type selects the result: 1 gives the gallery position of the first hero with an
        // upgradable exclusive equip skill, 2 gives the slot j (0 to 2) of that hero's first such
        // skill, and any other value keeps scanning and ends in -1.
        int index = 0;
        foreach (Hero_Gallery_Unit unit in mHeroGallery) {
            if (false == unit.owned) {
                ++index;
                continue;
            }

            HeroAllInfo allInfo = unit.allInfo;
            List<PassiveSkillData> exEquipSkills = allInfo.serverHeroInfo.exEquipPassiveSkills;
            int exEquipSkillsCount = exEquipSkills.Count;
            byte evolveLevel = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance()
                .getInfo(allInfo.serverHeroInfo.unitIndex.GetValue())
                .evolveStage.GetValue();

            // 强化专属装备3个被动技能
            for (int j = 0; j < 3; j++) {
                // Cost rows are keyed 1 to 3 by slot and are the same for every hero.
                ExclusiveEquipSkillCostInfo skillData = DataReaderClassEx<ExclusiveEquipSkillCostInfo, ExclusiveEquipSkillCostInfo_Reader>.getInstance().getInfo(j + 1);
                // 3种被动技能中的任一种，已经装备的技能等级
                int skillLevel = 0;
                // A slot beyond the hero's skill list counts as level 0.
                if (exEquipSkillsCount > j) {
                    skillLevel = exEquipSkills[j].skillLevel.GetValue();
                }

                int needItemNum = skillData.skillCostItem.Count;
                // At max level cost and required stage fall to 0, so the check below also excludes
                // a maxed skill.
                bool isMaxLevel = skillLevel == needItemNum;
                // skillCostItem is indexed by the current level, so a skill at level 1 reads the
                // second row, the cost of its next upgrade.
                int cost = isMaxLevel ? 0 : (int)skillData.skillCostItem[skillLevel].cost.costDetails[0].body.item.count.GetValue();
                bool hasItemEnough = GameManager.UserInfoMgr.getUserItemCount(7002) >= cost;
                int need = isMaxLevel ? 0 :
                    skillData.skillCostItem[skillLevel].needEvolevel.GetValue();
                bool genLevelEnough = evolveLevel >= need;

                if (!isMaxLevel && hasItemEnough && genLevelEnough) {
                    // 内层循环序号为专武类型
                    if (type == 1) {
                        return index;
                    } else if (type == 2) {
                        return j;
                    }
                }
            }
            ++index;
        }
        return -1;
    }

	/// <summary>
	/// 获取第一个可培养天赋的index
	/// </summary>
	public int GetFirstHeroCanUpdateTalentGift(){
		int index = 0;
		foreach(Hero_Gallery_Unit unit in mHeroGallery) {
			if(false == unit.owned) {
				++index;
				continue;
			}

			HeroAllInfo allInfo = unit.allInfo;
			Hero hero = allInfo.serverHeroInfo;
			List<GiftAttr> giftVec = hero.giftVec;

			String_GiftText_Reader giftTextReader = DataReaderClassEx<TextInfo, String_GiftText_Reader>.getInstance();
			var unitIndex = hero.unitIndex.GetValue();
			HeroExclusiveInfo exclusive = mHeroExclusiveInfoReader.getInfo(unitIndex);
			var skillID = exclusive.InitiativeSkillId.GetValue();
			byte evolveLevel = exclusive.evolveStage.GetValue();
			// Talent gifts come from the GiftList of the hero's initiative skill.
			SkillInfoC skillInfo = mSkillInfoReader.getInfo(skillID);

			List<GiftItem> giftList = skillInfo.GiftList;
			int giftCount = giftList.Count;
			for (int h = 0; h < giftCount; ++h) {
				ushort giftID = giftList[h].GiftID.GetValue();
				GiftAttr giftAttr = giftVec.Find(s => {
					return s.GiftID.GetValue() == giftID;
				});
				// A gift the hero has not yet learned is treated as level 0.
				if (giftAttr == null) {
					giftAttr = new GiftAttr();
					giftAttr.GiftID.SetValue(giftID);
					giftAttr.GiftLevel.SetValue(0);
				}
				GiftInfo giftInfo = mGiftInfoReader.getInfo(giftID);

				byte giftLevel = giftAttr.GiftLevel.GetValue();
				// Below MaxLv and the next level's evolve requirement met; LvInfo is indexed by
				// the current level, and the && skips that read once MaxLv is reached.
				bool canLevelUp = giftLevel < giftInfo.MaxLv.GetValue();
				canLevelUp = canLevelUp && giftInfo.LvInfo[giftLevel].needEvolveLevel.GetValue() <= evolveLevel;
				if (canLevelUp) {
					return index;
				}
			}
			++index;
		}
		return -1;
	}

	/// <summary>
	/// 获取第一个可提升星级的index
	/// </summary>
	public int GetFirstHeroCanStarLvUp(){
		var gameMgr = GameManager.UserInfoMgr;
		int index = 0;
		foreach(Hero_Gallery_Unit unit in mHeroGallery) {
			//未拥有不能升级
			if(false == unit.owned) {
				++index;
				continue;
			}

			HeroAllInfo allInfo = unit.allInfo;
			UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
			param.allInfo = allInfo;
			param.isOwnerHero = true;
			Hero hero = allInfo.serverHeroInfo;

			var unitIndex = allInfo.serverHeroInfo.unitIndex.GetValue();
			byte starLevel = hero.starLevel.GetValue();
			StarLevelInfo starInfo = mStarLevelInfoReader.getInfo(unitIndex);
			// Max star means the star level equals the number of star entries.
			bool maxStar = starLevel == starInfo.starList.Count;
			// Clamped so a level above the table still reads the last entry; starLevel - 1 then
			// picks the current star's row, e.g. star 2 reads starList[1], so a star of 0 would
			// index -1.
			starLevel = (byte)UnityEngine.Mathf.Min(starLevel, starInfo.starList.Count);
			StarList star = starInfo.starList[starLevel - 1];
			CostInfo cost = star.cost;

			CostContentInfo costInfo = cost.costDetails[0];
			uint needItemType = costInfo.body.item.itemType.GetValue();
			// At max star the needed count is 0, but the maxStar check below still rejects the
			// hero.
			int neetItemCount = maxStar ? 0 : (int)costInfo.body.item.count.GetValue();
			int curCount = (int)gameMgr.getUserItemCount(needItemType);

			//没到最高星级, 碎片够了, 就要合成
			if (!maxStar && curCount >= neetItemCount) {
				return index;
			}
			++index;
		}
		return -1;
	}

	/// <summary>
	/// 获取第一个可以升级统帅技能的index
	/// </summary>
	public int GetFirstHeroCanUpgradeLeaderShip(){
		int index = 0;
		foreach(Hero_Gallery_Unit unit in mHeroGallery) {
			if(false == unit.owned) {
				++index;
				continue;
			}

			HeroAllInfo allInfo = unit.allInfo;
			List<LeadershipAttr> leaderShipSkillVec = allInfo.serverHeroInfo.leadershipSkillVec;

			HeroExclusiveInfo exclusiveInfo = mHeroExclusiveInfoReader.getInfo(allInfo.serverHeroInfo.unitIndex.GetValue());

			// A hero qualifies when its exclusive info has a nonzero leadershipRest.
			if (exclusiveInfo.leadershipRest.GetValue() != 0) {
				return index;
			}
			++index;
		}
		return -1;
	}

	/// <summary>
	/// 是否有卡牌可进阶（用于组件提示）
	/// </summary>
	public bool HaveHeroCanAdvance(){
		int index = 0;
		foreach(Hero_Gallery_Unit unit in mHeroGallery) {
			if(false == unit.owned) {
				++index;
				continue;
			}

			HeroAllInfo allInfo = unit.allInfo;
			// Stops at the first owned hero whose CheckAdvanceCondEquip is true; unowned entries
			// are skipped.
			bool canAdvance =allInfo.CheckAdvanceCondEquip();

			if (canAdvance)
			{
				return canAdvance;
			}
			
			else
			{
				++index;
				continue;
			}
           
		}
		return false;
	}

	public bool GetHomelandHeroButtonTipIsShow()
	{
		return false;
	}
}
