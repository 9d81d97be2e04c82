/*
 * Answers game-data questions about buildings, units, defence areas, science research, shops and
 * alliance structures. It reads tables held in DataReaderClassEx reader singletons and maps level
 * numbers onto table rows. InitInfoSpot must run first: it stores each reader in a static field,
 * builds the full attack-unit recruit array and loads the castle evolve levels, and most other
 * methods dereference those fields. Most getters take a 1-based level, clamp it to the table size
 * and read the row at level minus one, returning 0, null or a large sentinel when the level is out
 * of range. Time formatting shares four lazily loaded unit suffix strings, and upgrade-utility
 * text is cached per building type; ResetOnLanguageChange clears these caches so they are rebuilt
 * from the current text readers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
public static class BuildingInfoSpot
{
    /// <summary>
    /// One attack unit that a barrack can produce at its highest level. Entries are written only by
    /// FillAtkUnitRecruitInfo during InitInfoSpot.
    /// </summary>
    public struct AtkUnitRecruitInfo
    {
        public ushort UnitId;
		/// <summary>
		/// Holds the value GetUnitProduceBarrackLv returns for the unit, which comes from
		/// BarrackBuilding.GetCombinedBarrackLevel rather than a single sub-barrack's own level.
		/// </summary>
		public ushort LvReq;
        /// <summary>
        /// One of the numbers 22 to 25 that PostInitAtkUnitBuildInfo assigns, one per barrack list,
        /// in the order the lists are filled.
        /// </summary>
        public int Barrack;
    }

    /// <summary>
    /// Cache slot for one building type's upgrade text. Level is the building level the Utilities
    /// array was composed for, and -1 marks a slot with nothing valid cached.
    /// </summary>
    public struct BuildingUpgradeUtility
    {
        public int Level;
        public string[] Utilities;
    }

    private static bool flagCheat = false;

    private static AirshipBuildInfoC_Reader airShipInfoReader = null;
    /// <summary>
    /// Filled once by PostInitAtkUnitBuildInfo with the top-level product list of each of the four
    /// barracks; null until InitInfoSpot has run.
    /// </summary>
    private static AtkUnitRecruitInfo[] smAllAtkUnitRecruitable;
	/// <summary>
	/// Units recruitable at the combined barrack level seen by the last
	/// RecalcRecruitableAtkUnitList call; null before the first call.
	/// </summary>
	private static List<UnitIndexStructC> smRecruitableAtkUnits;


    public static bool FlagCheat
    {
        get { return flagCheat; }
        set { flagCheat = value; }
    }


    #region 建造用的数据	
    /// <summary>
    /// Localised unit suffixes for time strings, loaded on first use from interface texts 80
    /// (seconds), 81 (minutes), 82 (hours) and 83 (days). Null means not loaded yet;
    /// ResetOnLanguageChange sets them back to null so the next formatting call fetches them again.
    /// </summary>
    public static string TimeString_sec = null;
    public static string TimeString_min = null;
    public static string TimeString_hr = null;
    public static string TimeString_day = null;

    static List<int> buildTimeList = new List<int>();
    static List<int> buildCostList = new List<int>();

    static List<int> bdGoldProduce = new List<int>();
    static List<int> bdStoneProduce = new List<int>();
    static List<int> bdCrystalProduce = new List<int>();

    static List<int> bdGoldProduceTime = new List<int>();
    static List<int> bdStoneProduceTime = new List<int>();
    static List<int> bdCrystalProduceTime = new List<int>();

    static List<int> bdGoldKeepLimit = new List<int>();
    static List<int> bdStoneKeepLimit = new List<int>();
    static List<int> bdCrystalKeepLimit = new List<int>();

    static List<int> bdBuildWorkTime = new List<int>();

    static List<ResRequire> CastleLvupResRequireList = new List<ResRequire>();
    #endregion

    #region 数据存储器

    /// <summary>
    /// These readers stay null until InitInfoSpot assigns them, so a getter that uses one before
    /// then dereferences null.
    /// </summary>
    static BuildingInfoC_Reader infoReader = null;
    static SkillInfoC_Reader skillReader = null;
    static String_Interface_Reader interfaceInfoReader = null;
    static String_Hits_Reader string_HitsReader = null;
    static BuildNumberInfoC_Reader buildNumReader = null;
    static MineBuildInfoC_Reader smMineInfoReader = null;
    static StorageBuildInfoC_Reader storageInfoReader = null;
    static StrongRoomBuildInfo_Reader smStrongRoomInfoReader = null;
    static DefUnitBuildInfoC_Reader defUnitBuildInfoReader = null;
    static InstanceBaseInfoC_Reader instanceInfoReader = null;
    static AtkUnitBuildInfoC_Reader atkUnitBuildInfoReader = null;
    static HouseBuildInfoC_Reader houseInfoReader = null;
    
    static UnitBaseInfo_Reader unitInfoReader = null;
    static BlackMarketBuildInfoC_Reader blackMarketInfoReader = null;
    static GamblingBuildInfoC_Reader gamblingBuildInfoCReader = null;
    static RankStatusInfoC_Reader rankStatusInfoReader = null;
    public static MallGoodInfoC_Reader mallGoodInfoReader = null;
    public static MallPageInfoC_Reader mallPageInfoReader = null;
    public static HeroRestInfo_Reader heroRestReader = null;
    static ExpInfoC_Reader expCInfoReader = null;
    static BuildingModelInfo_Reader buildingModelInfoReader = null;
    static ScienceBuildInfoC_Reader smScienceBuildInfoReader = null;
    static String_UnitText_Reader unitNameInfoReader = null;

    static UnitConsumeInfoC_Reader unitProduceInfoReader = null;

    static String_SkillText_Reader skillTextReader = null;

    static GlobalInfo_Reader globalInfoReader = null;

    /// <summary>
    /// Per-building-type cache of upgrade text for GetBuildingUpgradeUtility, indexed by
    /// BuildingDetailType_Enum value and created on first use.
    /// </summary>
    static BuildingUpgradeUtility[] msUpgUtyList;

    /// <summary>
    /// The same kind of cache for alliance buildings, indexed by ConfraternityStationType value.
    /// </summary>
    static BuildingUpgradeUtility[] msAllianceBuidingList;

    static SmithyDescInfo_Reader smSmithyDescReader = null;
    static ConfraternityBuildInfo_Reader smAllianceBuildInfoReader = null;
    static DonationBuildInfo_Reader smDonationBuildInfoReader = null;
    #endregion 数据存储器

    #region attribute

    //----------------------------------------------------------------
    public static ICollection GetBuildingList()
    {
        // Returns the key collection of the building table's data, the same ids GetBuildingInfo
        // and the other getters accept as building types.
        return infoReader.getData().Keys;
    }

    public static BuildingInfoC GetBuildingInfo(int buildType)
    {
        return infoReader.getInfo(buildType);
    }
    
    public static uint GetBuildTime(BuildingDetailType_Enum buildType, int buildLv)
    {
        // buildLv indexes the level rows directly (0-based) and has no lower-bound check, so it
        // must not be negative.
        List<BuildingLvInfoC> lshiLvInfo = infoReader.getInfo((int)buildType).BuildingLvInfo;
        // Past the last row, int.MaxValue is returned converted to uint, so callers get a huge
        // time instead of an exception.
        if (buildLv >= lshiLvInfo.Count)
            return int.MaxValue;

        return lshiLvInfo[buildLv].BuildTime.GetValue();
    }

    /// <summary>
    /// Same row indexing as GetBuildTime; the row's cost only counts when its single resource type
    /// matches resType.
    /// </summary>
    public static uint GetBuildCost(BuildingDetailType_Enum buildId, int buildLv, ResourceType_Enum resType)
    {
        List<BuildingLvInfoC> lshiLvInfo = infoReader.getInfo((int)buildId).BuildingLvInfo;

        if (buildLv >= lshiLvInfo.Count)
            return (uint)int.MaxValue;

        // Each level row names one resource type, so a query for any other type yields 0; summing
        // over all resource types therefore counts only the matching one.
        if ((ResourceType_Enum)lshiLvInfo[buildLv].resType.GetValue() != resType)
            return 0;

        return lshiLvInfo[buildLv].CostResNum.GetValue();
    }

    /// <summary>
    /// The number of level rows, which is the highest level the building can reach; 0 when the type
    /// has no record.
    /// </summary>
    public static int GetBuildMaxLv(BuildingDetailType_Enum buildType)
    {
        BuildingInfoC bic = infoReader.getInfo((int)buildType);
        if (bic != null)
            return bic.BuildingLvInfo.Count;
        else
            return 0;
    }

    /// <summary>
    /// Walks the rows in order and stops at the first whose NeedPreLv exceeds castleLv, returning
    /// that row's index as the reachable maximum. Example: NeedPreLv 1, 1, 2, 3 with castleLv 2
    /// stops at index 3 and returns 3; with castleLv 3 nothing stops the loop and the full count 4
    /// is returned.
    /// </summary>
    public static int GetBuildMaxLv(BuildingDetailType_Enum buildType, int castleLv)
    {
        List<BuildingLvInfoC> lshiLvInfo = infoReader.getInfo((int)buildType).BuildingLvInfo;

        int max = lshiLvInfo.Count;
        for (int i = 0; i < lshiLvInfo.Count; i++)
        {
            if (lshiLvInfo[i].NeedPreLv.GetValue() <= castleLv)
                continue;

            max = i;
            break;
        }
        return max;
    }

    /// <summary>
    /// Returns NeedPreLv of row baseLv, or 65535 when the type has no record or baseLv is at or
    /// past the row count.
    /// </summary>
    public static int GetRequirement(BuildingDetailType_Enum buildType, int baseLv)
    {
        BuildingInfoC bic = infoReader.getInfo((int)buildType);
        if (bic != null)
        {
            List<BuildingLvInfoC> blicList = bic.BuildingLvInfo;

            if (baseLv < blicList.Count)
            {
                // A negative baseLv passes the upper-bound check above and is clamped to row 0
                // here.
                baseLv = Mathf.Max(0, baseLv);
                return blicList[baseLv].NeedPreLv.GetValue();
            }
        }
        return 65535;
    }

    public static byte GetBuildingOrderIndex(BuildingDetailType_Enum buildType)
    {
        BuildingInfoC bic = infoReader.getInfo((int)buildType);
        if (bic != null)
            return bic.Order.GetValue();
        else
            return 0;
    }

	/// <summary>
	/// Returns true when BranchOpenLv is 0 or lies more than one level above buildLv. When it is
	/// exactly buildLv + 1, the castle requirement list decides. When it is buildLv or lower, the
	/// result is false. Example with openLv 5: buildLv 2 gives true, buildLv 4 goes to the list
	/// check, buildLv 5 or more gives false.
	/// </summary>
	public static bool IsBuildingOnMain(int tid, int buildLv)
	{
        byte openLv = GetBuildingInfo(tid).BranchOpenLv.GetValue();
        if (openLv == 0 || (openLv - buildLv) > 1)	// 0是解锁在已有建筑上（英雄酒馆）
			return true;
		
        // Only reached when openLv equals buildLv + 1, since larger gaps returned above.
        if (openLv > buildLv)
        {
            // The castle level that buildLv requires; GetCastleUpgradeRequirement clamps it into
            // the table range, so a 65535 from GetRequirement reads the last castle record. The
            // building counts as on main only if that castle level's list has an entry for tid
            // whose buildNeedLv equals openLv.
            int castleLv = GetRequirement(((BuildingDetailType_Enum)tid), buildLv);
            List<BuildingNumberLvInfoC> BldgComps = GetCastleUpgradeRequirement(castleLv);
            foreach (BuildingNumberLvInfoC blinfo in BldgComps)
            {
                if (blinfo.id.GetValue() == tid && blinfo.buildNeedLv.GetValue() == openLv)
                    return true;
            }
        }

		return false;
	}

    //获得建筑信息
    public static int GetBuildInfo(BuildingDetailType_Enum id, BuildingInfoEnum valueEnum, int buildingLevel)
    {
        // Returns one number picked by valueEnum, or -1 for a value with no case. Level-based
        // cases clamp buildingLevel down to the last row but not up from 0. The mine and storage
        // cases read their own tables, whose row counts can differ from the building table's.
        int index = (int)id;

        switch (valueEnum)
        {
            case BuildingInfoEnum.BuildTime:        // 升到下一级之后其建造时间
				// need_lev is first the clamped row index and then reused to hold the value read
				// from that row. Example: with 10 rows and buildingLevel 12, row 9 is read.
				int need_lev = buildingLevel;
				if( need_lev >= infoReader.getInfo(index).BuildingLvInfo.Count )
				{
					need_lev = infoReader.getInfo(index).BuildingLvInfo.Count-1;
				}
				need_lev = (int)infoReader.getInfo(index).BuildingLvInfo[need_lev].BuildTime.GetValue();
                return need_lev;

            // Gold and crystal costs come back as fixed 0 and money cost as fixed 99999; only the
            // stone case reads CostResNum from the table.
            case BuildingInfoEnum.BuildGoldCost:    // 升到下一级需要的资源
				return 0;
			case BuildingInfoEnum.BuildStoneCost:
				need_lev = buildingLevel;
				if( need_lev >= infoReader.getInfo(index).BuildingLvInfo.Count )
				{
					need_lev = infoReader.getInfo(index).BuildingLvInfo.Count-1;
				}
				need_lev = (int)infoReader.getInfo(index).BuildingLvInfo[need_lev].CostResNum.GetValue();
				return need_lev;

            case BuildingInfoEnum.BuildCrystalCost:
				return 0;

            case BuildingInfoEnum.BuildMoneyCost:
                return 99999;

			case BuildingInfoEnum.DaimondPerOffset:
				need_lev = buildingLevel;
				if( need_lev >= infoReader.getInfo(index).BuildingLvInfo.Count )
				{
					need_lev = infoReader.getInfo(index).BuildingLvInfo.Count-1;
				}
				need_lev = infoReader.getInfo(index).BuildingLvInfo[need_lev].timeEveryDiamand.GetValue();
				return need_lev;

            // ResKeepLimit and ResProduceCount read the mine table and ResMaxStorage reads the
            // storage table, each clamping to its own row count.
            case BuildingInfoEnum.ResKeepLimit:
                need_lev = buildingLevel;
                if (need_lev >= smMineInfoReader.getInfo(index).MineBuildLvInfo.Count)
                {
                    need_lev = smMineInfoReader.getInfo(index).MineBuildLvInfo.Count - 1;
                }
                need_lev = (int)smMineInfoReader.getInfo(index).MineBuildLvInfo[need_lev].MaxStorage.GetValue();
                return need_lev; 

            case BuildingInfoEnum.ResMaxStorage:
                need_lev = buildingLevel;
                if (need_lev >= storageInfoReader.getInfo(index).StorageBuildLvInfo.Count)
                {
                    need_lev = storageInfoReader.getInfo(index).StorageBuildLvInfo.Count - 1;
                }
                need_lev = (int)storageInfoReader.getInfo(index).StorageBuildLvInfo[need_lev].MaxStorage.GetValue();
                return need_lev;

            case BuildingInfoEnum.ResProduceCount:
                need_lev = buildingLevel;
                if (need_lev >= smMineInfoReader.getInfo(index).MineBuildLvInfo.Count)
                {
                    need_lev = smMineInfoReader.getInfo(index).MineBuildLvInfo.Count - 1;
                }
                need_lev = (int)smMineInfoReader.getInfo(index).MineBuildLvInfo[need_lev].ProducePerMin.GetValue();
                return need_lev;

            case BuildingInfoEnum.ResProduceIntervalTime:     // 生产资源的间隔时间
                return 1 * 60;

            // The same row count GetBuildMaxLv returns, but this lookup does not check for a
            // missing record.
            case BuildingInfoEnum.GetMaxBuildingLv:
                return infoReader.getInfo(index).BuildingLvInfo.Count;
            case BuildingInfoEnum.SlotIndex:
                return infoReader.getInfo(index).SlotIndex.GetValue();
		}
		return -1;	// 读不出来
	}

    /// <summary>
    /// Level 0 or below gives 0. Higher levels are capped at the airship table's record count and
    /// then used directly as the lookup key, so the records are read as keyed by level from 1
    /// upward.
    /// </summary>
    public static ushort GetAirShipPutUnitMaxNum(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, airShipInfoReader.getCount());
            return airShipInfoReader.getInfo(level).allArmyMaxNum.GetValue();
        }

        return 0;
    }

    /// <summary>
    /// Same clamping and key as GetAirShipPutUnitMaxNum, reading allHeroMaxNum instead.
    /// </summary>
    public static ushort GetAirshipPutHeroMaxNum(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, airShipInfoReader.getCount());
            return airShipInfoReader.getInfo(level).allHeroMaxNum.GetValue();
        }
        return 0;
    }

    /// <summary>
    /// Reads the same allHeroMaxNum field as GetAirshipPutHeroMaxNum, returned as int.
    /// </summary>
    public static int GetAirshipAllHeroMaxNum(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, airShipInfoReader.getCount());
            return airShipInfoReader.getInfo(level).allHeroMaxNum.GetValue();
        }
        return 0;
    }


    public static int GetAirshipCount()
    {
        return airShipInfoReader.getCount();
    }

    //----------------------------------------------------------------
    public static AtkUnitRecruitInfo[] GetRecruitableAtkUnitList()
    {
        // Returns the shared array built at init; arrays are reference types, so a write by one
        // caller is seen by all.
        return smAllAtkUnitRecruitable;
    }

    /// <summary>
    /// Passing 65535 as the level makes GetBuildProductUnitIDList cap it at the last level row, so
    /// each list holds everything that barrack can produce at its top level.
    /// </summary>
    private static void PostInitAtkUnitBuildInfo()
    {
        List<UnitIndexStructC> listFirst = GetBuildProductUnitIDList(BuildingDetailType_Enum.BuildingDType_InfantryBar, 65535);
        List<UnitIndexStructC> listSecond = GetBuildProductUnitIDList(BuildingDetailType_Enum.BuildingDType_WizardTower, 65535);
        List<UnitIndexStructC> listThird = GetBuildProductUnitIDList(BuildingDetailType_Enum.BuildingDType_MachineryFactory, 65535);
        List<UnitIndexStructC> listFourth = GetBuildProductUnitIDList(BuildingDetailType_Enum.BuildingDType_DevilGate, 65535);

        // The array is sized to the sum of the four lists; a unit listed by two barracks gets two
        // entries.
        int count = listFirst.Count + listSecond.Count + listThird.Count + listFourth.Count;
        smAllAtkUnitRecruitable = new AtkUnitRecruitInfo[count];

        // Each fill writes from startIdx and returns how many entries it wrote, so the running sum
        // is the next offset. Example: list sizes 3, 2, 4 and 1 start the fills at 0, 3, 5 and 9
        // in a 10-entry array. The fill order must match the list order used for sizing.
        int startIdx = FillAtkUnitRecruitInfo(listFirst, 0, 22);
        startIdx += FillAtkUnitRecruitInfo(listSecond, startIdx, 23);
        startIdx += FillAtkUnitRecruitInfo(listThird, startIdx, 24);
        startIdx += FillAtkUnitRecruitInfo(listFourth, startIdx, 25);
    }

    /// <summary>
    /// Advances its own copy of startIdx while writing but returns list.Count, not the final index,
    /// which is why the caller adds the return value to its offset.
    /// </summary>
    private static int FillAtkUnitRecruitInfo(List<UnitIndexStructC> list, int startIdx, int barrack)
    {
        foreach (UnitIndexStructC uisc in list)
        {
            ushort unitId = uisc.id.GetValue();
            smAllAtkUnitRecruitable[startIdx].UnitId = unitId;
            smAllAtkUnitRecruitable[startIdx].Barrack = barrack;
            // LvReq is found by a fresh search over all four barrack tables for the lowest level
            // that produces the unit, converted to a combined level.
            smAllAtkUnitRecruitable[startIdx].LvReq = (ushort)GetUnitProduceBarrackLv((int)unitId);
            startIdx++;
        }
        return list.Count;
    }
    
	/// <summary>
	/// level is 1-based. Values above the row count read the last row, and 0 or below returns null,
	/// which GetUnitCostTime, GetRecruitableAtkUnitInfo and ComposeUpgradeUtility_Barrack check
	/// for.
	/// </summary>
	public static List<UnitIndexStructC> GetBuildProductUnitIDList(BuildingDetailType_Enum buildType, int level)
	{
        if (level > 0)
        {
            List<AtkUnitBuildLvInfoC> listLvInfo = atkUnitBuildInfoReader.getInfo((int)buildType).atkUnitBuildLvInfo;
            level = Mathf.Min(level, listLvInfo.Count);
            return listLvInfo[level - 1].productUnitIDList;
		}
		return null;
	}
	
	//----------------------
	public static List<UnitIndexStructC> RecruitableAtkUnits
	{
		get { return smRecruitableAtkUnits; }
    }

    /// <summary>
    /// RecruitableAtkUnits reflects only the combined barrack level read from
    /// GameManager.UserInfoMgr at the last call here.
    /// </summary>
    public static void RecalcRecruitableAtkUnitList()
    {
        smRecruitableAtkUnits = GetRecruitableAtkUnitList(GameManager.UserInfoMgr.CombinedBarrackLevel);
    }

    /// <summary>
    /// Always returns a new list, filled from the barracks in fixed order (InfantryBar,
    /// WizardTower, MachineryFactory, DevilGate), so units appear grouped by barrack.
    /// </summary>
    public static List<UnitIndexStructC> GetRecruitableAtkUnitList(int combinedLevel)
	{
		List<UnitIndexStructC> recruitableList = new List<UnitIndexStructC>();

        CombineRecruitableAtkUnitList(combinedLevel, (int)BuildingDetailType_Enum.BuildingDType_InfantryBar, recruitableList); // 步兵军营
        CombineRecruitableAtkUnitList(combinedLevel, (int)BuildingDetailType_Enum.BuildingDType_WizardTower, recruitableList); // 魔法塔
        CombineRecruitableAtkUnitList(combinedLevel, (int)BuildingDetailType_Enum.BuildingDType_MachineryFactory, recruitableList); // 机械工坊
        CombineRecruitableAtkUnitList(combinedLevel, (int)BuildingDetailType_Enum.BuildingDType_DevilGate, recruitableList); // 魔鬼工坊
        return recruitableList;
    }

    /// <summary>
    /// Splits the combined level into this sub-barrack's own level through
    /// BarrackBuilding.GetSubBarrackLevel. A level of 0 or a missing record adds nothing; otherwise
    /// the whole product list of the capped level row is appended, so a unit listed by several
    /// barracks appears more than once.
    /// </summary>
    private static void CombineRecruitableAtkUnitList(int combinedLevel, int subBarrack, List<UnitIndexStructC> combinedList)
    {
        int lvBarrack = BarrackBuilding.GetSubBarrackLevel(combinedLevel, subBarrack);
        if (lvBarrack > 0)
        {
            AtkUnitBuildInfoC uabic = atkUnitBuildInfoReader.getInfo(subBarrack);
            if (uabic != null)
            {
                List<AtkUnitBuildLvInfoC> listLvInfo = uabic.atkUnitBuildLvInfo;
                lvBarrack = Mathf.Min(lvBarrack, listLvInfo.Count);
                // lvBarrack - 1 turns the 1-based level into the row index.
                combinedList.AddRange(listLvInfo[lvBarrack-1].productUnitIDList);
            }
        }
    }


	/// <summary>
	/// Returns the RecTime of unidId in barrackType's product list at maxBuildingLv; 0 when that
	/// level is 0 or below or when the unit is not listed.
	/// </summary>
	public static ushort GetUnitCostTime(int unidId,int barrackType,int maxBuildingLv)
	{
		List<UnitIndexStructC> uairs = GetBuildProductUnitIDList((BuildingDetailType_Enum)barrackType,maxBuildingLv);
		if(uairs!=null)
			foreach(UnitIndexStructC uis in uairs)
			{
				if(uis.id.GetValue()==unidId)
					return uis.RecTime.GetValue();
			}
		return 0;
	}

    /// <summary>
    /// Converts combinedLevel into the chosen sub-barrack's own level and returns that level's
    /// entry for unitId. It returns null when the sub-barrack is at level 0 or does not produce the
    /// unit. Without a subBarrack argument, only InfantryBar is searched.
    /// </summary>
    public static UnitIndexStructC GetRecruitableAtkUnitInfo(int unitId, int combinedLevel, 
        int subBarrack = (int)BuildingDetailType_Enum.BuildingDType_InfantryBar)
	{
		int lev = BarrackBuilding.GetSubBarrackLevel(combinedLevel, subBarrack);
		List<UnitIndexStructC> uairs = GetBuildProductUnitIDList((BuildingDetailType_Enum)subBarrack, lev);
		if(uairs!=null)
			foreach(UnitIndexStructC uis in uairs)
			{
				if(uis.id.GetValue()==unitId)
					return uis;
			}
		return null;
    }

	/// <summary>
	/// Tries the four barracks in fixed order and converts the first hit's own level into a
	/// combined level with BarrackBuilding.GetCombinedBarrackLevel. When no barrack lists the unit,
	/// retVal still holds the last search result, which is 0.
	/// </summary>
	public static int GetUnitProduceBarrackLv(int unitId)
	{
        int retVal;
        if ((retVal = GetUnitProduceBarrackLv(unitId, (int)BuildingDetailType_Enum.BuildingDType_InfantryBar)) > 0)
            return BarrackBuilding.GetCombinedBarrackLevel(retVal, (int)BuildingDetailType_Enum.BuildingDType_InfantryBar);

        if ((retVal = GetUnitProduceBarrackLv(unitId, (int)BuildingDetailType_Enum.BuildingDType_WizardTower)) > 0)
            return BarrackBuilding.GetCombinedBarrackLevel(retVal, (int)BuildingDetailType_Enum.BuildingDType_WizardTower);

        if ((retVal = GetUnitProduceBarrackLv(unitId, (int)BuildingDetailType_Enum.BuildingDType_MachineryFactory)) > 0)
            return BarrackBuilding.GetCombinedBarrackLevel(retVal, (int)BuildingDetailType_Enum.BuildingDType_MachineryFactory);

        if ((retVal = GetUnitProduceBarrackLv(unitId, (int)BuildingDetailType_Enum.BuildingDType_DevilGate)) > 0)
            return BarrackBuilding.GetCombinedBarrackLevel(retVal, (int)BuildingDetailType_Enum.BuildingDType_DevilGate);

        return retVal;
    }

    /// <summary>
    /// Scans level rows from the lowest and returns the 1-based level of the first row listing
    /// unitId, which is the lowest level that produces it. Example: a unit first listed in row
    /// index 2 returns 3. Returns 0 when there is no record or no match.
    /// </summary>
    private static int GetUnitProduceBarrackLv(int unitId, int subBarrack)
    {
        AtkUnitBuildInfoC bic = atkUnitBuildInfoReader.getInfo(subBarrack);
		if(bic!=null)
		{
            int lvCnt = bic.atkUnitBuildLvInfo.Count;
            for (int barrackLv = 0; barrackLv < lvCnt; barrackLv++)
            {
                List<UnitIndexStructC> uisList = bic.atkUnitBuildLvInfo[barrackLv].productUnitIDList;
                foreach (UnitIndexStructC uisc in uisList)
                {
                    if (uisc.id.GetValue() == unitId)
                        return barrackLv + 1;
                }
            }
		}

        // 没匹配到
		return 0;
	}

	/// <summary>
	/// Raises level to at least 1 but does not cap it at the row count, then returns the id of the
	/// first unit in InfantryBar's product list for that level.
	/// </summary>
	public static int GetUnitUpgradeCanUnLockUnitId(int level)
	{
		if (level < 1)
			level = 1;
		List<UnitIndexStructC> uisclists=  atkUnitBuildInfoReader.getInfo( (int)BuildingDetailType_Enum.BuildingDType_InfantryBar ).atkUnitBuildLvInfo[level-1].productUnitIDList;
		return uisclists[0].id.GetValue();
	}

    /// <summary>
    /// Sets the four time suffixes back to null and marks every cached building-type upgrade text
    /// stale with Level -1, so GetBuildingUpgradeUtility recomposes it on the next call. It then
    /// fetches the three text readers again so later lookups go through the current instances.
    /// </summary>
    public static void ResetOnLanguageChange()
    {
        TimeString_sec = null;
        TimeString_min = null;
        TimeString_hr = null;
        TimeString_day = null;

        if (msUpgUtyList != null)
        {
            int cnt = msUpgUtyList.Length;
            for (int i = 0; i < cnt; i++)
            {
                msUpgUtyList[i].Level = -1;
            }
        }

        unitNameInfoReader = DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance();
        interfaceInfoReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        skillTextReader = DataReaderClassEx<TextInfo, String_SkillText_Reader>.getInstance();
    }

    #region GetDetailTimeSringForBM - // convert sec to a string, ex: 3665--->1hr1min5sec
    /// <summary>
    /// Always prints hours, minutes and seconds, even when they are zero, and never days. Example:
    /// 7384 seconds gives 2 hours (7200), then 184 left gives 3 minutes, then 4 seconds. Hours are
    /// not capped, so 90000 seconds prints 25 hours.
    /// </summary>
    public static string GetDetailTimeSringForBM(int sec)
    {
        string output = string.Empty;

        // Each unit subtracts what it consumed from sec, so the next unit sees only the remainder.
        int nHr = sec / 3600;
        sec -= nHr * 3600;
        if (TimeString_hr == null)
            TimeString_hr = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(82).content.GetValue();
        output = output + nHr.ToString() + TimeString_hr;

        int nMin = sec / 60;
        sec -= nMin * 60;
        if (TimeString_min == null)
            TimeString_min = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(81).content.GetValue();
        output = output + nMin.ToString() + TimeString_min;

        if (TimeString_sec == null)
            TimeString_sec = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(80).content.GetValue();
        output = output + sec.ToString() + TimeString_sec;

        return output;
    }

    /// <summary>
    /// Prints two units starting at the largest non-zero one (days and hours, hours and minutes, or
    /// minutes and seconds), or seconds alone. The second unit is printed even when it is 0.
    /// Example: 90000 seconds is 1 day with 3600 left, giving 1 day 1 hour; 125 seconds gives 2
    /// minutes 5 seconds.
    /// </summary>
    public static string GetTimeSringShieldTime(int sec)
    {
        string output = string.Empty;

        int nDay = sec / (60 * 60 * 24);
        sec -= nDay * (60 * 60 * 24);
        if (nDay != 0)
        {
            if (TimeString_day == null)
                TimeString_day = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(83).content.GetValue();

            output = output + nDay.ToString() + TimeString_day;

            // Hours here come from the remainder after whole days, so they stay below 24.
            int nHr = sec / 3600;
            if (TimeString_hr == null)
                TimeString_hr = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(82).content.GetValue();
            output = output + nHr.ToString() + TimeString_hr;

            return output;
        }

        int nHr1 = sec / 3600;
        sec -= nHr1 * 3600;
        if (nHr1 != 0)
        {
            if (TimeString_hr == null)
                TimeString_hr = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(82).content.GetValue();
            output = output + nHr1.ToString() + TimeString_hr;

            int nMin = sec / 60;
            if (TimeString_min == null)
                TimeString_min = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(81).content.GetValue();
            output = output + nMin.ToString() + TimeString_min;

            return output;
        }

        int nMin1 = sec / 60;
        sec -= nMin1 * 60;
        if (nMin1 != 0)
        {
            if (TimeString_min == null)
                TimeString_min = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(81).content.GetValue();
            output = output + nMin1.ToString() + TimeString_min;

            if (TimeString_sec == null)
                TimeString_sec = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(80).content.GetValue();
            output = output + sec.ToString() + TimeString_sec;

            return output;
        }

        if (TimeString_sec == null)
            TimeString_sec = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(80).content.GetValue();

        return sec.ToString() + TimeString_sec;
    }

    /// <summary>
    /// Prints every non-zero unit from days down to seconds and skips zero ones. Example: 86405
    /// gives 1 day 5 seconds, and 0 gives an empty string.
    /// </summary>
    public static string GetDetailTimeSringWithDHMS(int sec)
    {
        string output = string.Empty;

        int nDay = sec / (60 * 60 * 24);
        sec -= nDay * (60 * 60 * 24);
        if (nDay != 0)
        {
            if (TimeString_day == null)
                TimeString_day = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(83).content.GetValue();

            output = output + nDay.ToString() + TimeString_day;
        }

        int nHr = sec / 3600;
        sec -= nHr * 3600;
        if (nHr != 0)
        {
            if (TimeString_hr == null)
                TimeString_hr = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(82).content.GetValue();

            output = output + nHr.ToString() + TimeString_hr;
        }

        int nMin = sec / 60;
        sec -= nMin * 60;
        if (nMin != 0)
        {
            if (TimeString_min == null)
                TimeString_min = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(81).content.GetValue();
            output = output + nMin.ToString() + TimeString_min;
        }

        if (sec != 0)
        {
            if (TimeString_sec == null)
                TimeString_sec = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(80).content.GetValue();
            output = output + sec.ToString() + TimeString_sec;
        }
        return output;
    }

	/// <summary>
	/// 转化为千秒级单位显示.
	/// </summary>
	public static string GetTimeStringForUiInfo( int sec )
	{
		// siReader starts null on every call and is fetched only once, the first time a missing
		// suffix needs it; all four suffixes are loaded before any formatting.
		String_Interface_Reader siReader = null;
		if (TimeString_day == null)
		{
			if( siReader == null )
			{
				siReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
			}
			TimeString_day = siReader.getInfo(83).content.GetValue();
		}
		if (TimeString_hr == null)
		{
			if( siReader == null )
			{
				siReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
			}
			TimeString_hr = siReader.getInfo(82).content.GetValue();
		}
		if (TimeString_min == null)
		{
			if( siReader == null )
			{
				siReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
			}
			TimeString_min = siReader.getInfo(81).content.GetValue();
		}
		if (TimeString_sec == null)
		{
			if( siReader == null )
			{
				siReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
			}
			TimeString_sec = siReader.getInfo(80).content.GetValue();
		}
		string output = string.Empty;
		
		// Prints the largest non-zero unit, plus the next smaller one only when a remainder is
		// left. Example: 3720 seconds gives 1 hour with 120 left, so 2 minutes; 3600 gives just 1
		// hour; 0 gives "0" with the seconds suffix.
		int nDay = sec / (60 * 60 * 24);
		if( nDay > 0 )
		{
			output = nDay.ToString() + TimeString_day;
			sec -= nDay * (60 * 60 * 24);
			if( sec >0 )
			{
				// The second unit is integer-divided from the remainder, so it can print as 0, for
				// example 1 hour 0 minutes when only 30 seconds remain after the hour.
				output += ( sec/ 3600 ) + TimeString_hr;
			}
			return output;
		}

		int nHr1 = sec / 3600;
		if( nHr1 > 0 )
		{
			output = nHr1.ToString() + TimeString_hr;
			sec -= nHr1 * 3600;
			if( sec >0 )
			{
				output += ( sec / 60 ) + TimeString_min;
			}
			return output;
		}
		
		int nMin1 = sec / 60;
		if( nMin1 > 0 )
		{
			output = nMin1.ToString() + TimeString_min;
			sec -= nMin1 * 60;
			if( sec >0 )
			{
				output += ( sec ) + TimeString_sec;
			}
			return output;
		}
		return sec.ToString() + TimeString_sec;
	}

    /// <summary>
    /// Prints at most two non-zero units, starting at the largest; nCount counts the units printed
    /// and the method returns once it reaches 2. The units need not be adjacent: 86460 gives 1 day
    /// then skips 0 hours and adds 1 minute, and 3605 gives 1 hour 5 seconds. An input of 0 returns
    /// an empty string.
    /// </summary>
    public static string GetTimeString(long sec) //Output --> 1hr1min
    {
		if( sec == 0L )
		{
			return string.Empty;
		}
        string output = string.Empty;
        long nCount = 0;

        long nDay = sec / 86400;
        if (nDay > 0)
        {
            if (TimeString_day == null)
                TimeString_day = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(83).content.GetValue();
            output = nDay.ToString() + TimeString_day;
            nCount++;
        }

        // Modulo keeps only the part below one day; the same step repeats for hours and minutes
        // below.
        sec = sec % 86400;

        long nHr = sec / 3600;
        if (nHr > 0)
        {
            if (TimeString_hr == null)
                TimeString_hr = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(82).content.GetValue();
            output = output + nHr.ToString() + TimeString_hr;
            nCount++;
            if (nCount > 1)
                return output;
        }
        sec = sec % 3600;

        long nMin = sec / 60;
        if (nMin > 0)
        {
            if (TimeString_min == null)
                TimeString_min = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(81).content.GetValue();
            output = output + nMin.ToString() + TimeString_min;
            nCount++;
            if (nCount > 1)
                return output;
        }
        sec = sec % 60;

        // Seconds are only reached when fewer than two units have been printed, for example 86405
        // gives 1 day 5 seconds.
        if (sec > 0)
        {
            if (TimeString_sec == null)
                TimeString_sec = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(80).content.GetValue();

            output = output + sec.ToString() + TimeString_sec;
        }

        return output;
    }
    #endregion GetDetailTimeSringForBM - // convert sec to a string, ex: 3665--->1hr1min5sec

    /// <summary>
    /// The enum value doubles as the interface text id.
    /// </summary>
    public static string GetBtnText(BuildingActBtnName type)
    {
        return interfaceInfoReader.getInfo((int)type).content.GetValue();
    }

    /// <summary>
    /// True while a row exists above nowLevel, that is nowLevel is below the row count;
    /// CanReachTheMaxLevel returns the exact opposite for the same input.
    /// </summary>
    public static bool CanIUpgrade(BuildingDetailType_Enum buildingType, int nowLevel)
    {
        if (nowLevel >= infoReader.getInfo((int)buildingType).BuildingLvInfo.Count)
            return false;

        return true;
    }

    public static bool CanReachTheMaxLevel(BuildingDetailType_Enum buildingType, int nowLevel)
    {
        if (nowLevel >= infoReader.getInfo((int)buildingType).BuildingLvInfo.Count)
            return true;

        return false;
    }

    public static bool GetTheCastleLimit(BuildingDetailType_Enum buildingType, int nowLevel)
    {
        return false;
    }

    /// <summary>
    /// level indexes the rows 0-based with no clamping, so it must lie in 0 to row count - 1.
    /// </summary>
    public static int TechNeedBarrackLv(BuildingDetailType_Enum btype ,int level)
    {
        return infoReader.getInfo((int)btype).BuildingLvInfo[level].NeedPreLv.GetValue();
    }

    public static bool CanIBuild(BuildingDetailType_Enum buildingType)
    {
        return true;
    }

    /// <summary>
    /// Returns false while the building is in the build or upgrade state; every other state allows
    /// the upgrade to show.
    /// </summary>
    public static bool CanShowUpgrade(BuildingStateType_Enum nowStatus)
    {
        switch (nowStatus)
        {
            case BuildingStateType_Enum.BuildingStateType_Build:
            case BuildingStateType_Enum.BuildingStateType_Upgrade:
                return false;
        }
        return true;
    }

    public static int GetBuildNeedBuilding(BuildingDetailType_Enum buildingType)
    {
        return 1; // need castle
    }

    public static int GetBuildNeedBuildingLevel(BuildingDetailType_Enum buildingType)
    {
        // NeedPreLv of the first level row.
        return infoReader.getInfo((int)buildingType).BuildingLvInfo[0].NeedPreLv.GetValue();
    }

    /// <summary>
    /// typeWnd 0 selects the description text and 1 the level-up text. Any other value leaves strId
    /// at 0, and text 0 of the building text table is looked up.
    /// </summary>
    public static string GetBuildingInfoStr(BuildingDetailType_Enum buildType,byte typeWnd)
    {
        int strId = 0;
        if (typeWnd == 0)
            strId = infoReader.getInfo((int)buildType).DescStrID.GetValue();
        else if (typeWnd == 1)
            strId = infoReader.getInfo((int)buildType).LvUpStrID.GetValue();

        return DataReaderClassEx<TextInfo, String_BuildingInfo_Reader>.getInstance().getInfo(strId).content.GetValue();
    }

    public static int GetUpgradeResRequire(BuildingDetailType_Enum buildingType, int nowLevel)
    {
        // Levels at or past the row count read the last row; negative levels are not raised.
        List<BuildingLvInfoC> bmlList = infoReader.getInfo((int)buildingType).BuildingLvInfo;
        nowLevel = ((nowLevel >= bmlList.Count) ? nowLevel = bmlList.Count - 1 : nowLevel);
        return (int)bmlList[nowLevel].CostResNum.GetValue();
    }
    #endregion //attribute 

    // method
    public static void InitInfoSpot()
    {
        // Order matters below: PostInitAtkUnitBuildInfo reads atkUnitBuildInfoReader and the
        // evolve levels read globalInfoReader, so both readers are assigned before those calls.
        infoReader = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance();
        houseInfoReader = DataReaderClassEx<HouseBuildInfoC, HouseBuildInfoC_Reader>.getInstance();
        unitInfoReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        smMineInfoReader = DataReaderClassEx<MineBuildInfoC, MineBuildInfoC_Reader>.getInstance();
        storageInfoReader = DataReaderClassEx<StorageBuildInfoC, StorageBuildInfoC_Reader>.getInstance();
        smStrongRoomInfoReader = DataReaderClassEx<StrongRoomBuildInfo, StrongRoomBuildInfo_Reader>.getInstance();
        atkUnitBuildInfoReader = DataReaderClassEx<AtkUnitBuildInfoC, AtkUnitBuildInfoC_Reader>.getInstance();
        unitNameInfoReader = DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance();
        skillTextReader = DataReaderClassEx<TextInfo, String_SkillText_Reader>.getInstance();
        unitProduceInfoReader =  DataReaderClassEx<UnitConsumeInfoC, UnitConsumeInfoC_Reader>.getInstance();
        smScienceBuildInfoReader = DataReaderClassEx<ScienceBuildInfoC, ScienceBuildInfoC_Reader>.getInstance();
        interfaceInfoReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        airShipInfoReader = DataReaderClassEx<AirshipBuildInfoC, AirshipBuildInfoC_Reader>.getInstance();
        defUnitBuildInfoReader = DataReaderClassEx<DefUnitBuildInfoC, DefUnitBuildInfoC_Reader>.getInstance();
        buildNumReader = DataReaderClassEx<BuildNumberInfoC, BuildNumberInfoC_Reader>.getInstance();
        globalInfoReader = DataReaderClassEx<GlobalInfo, GlobalInfo_Reader>.getInstance();
        instanceInfoReader = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance();
        buildingModelInfoReader = DataReaderClassEx<BuildingModelInfo, BuildingModelInfo_Reader>.getInstance();
        blackMarketInfoReader = DataReaderClassEx<BlackMarketBuildInfoC, BlackMarketBuildInfoC_Reader>.getInstance();
        expCInfoReader = DataReaderClassEx<ExpInfoC, ExpInfoC_Reader>.getInstance();
        gamblingBuildInfoCReader = DataReaderClassEx<GamblingBuildInfoC, GamblingBuildInfoC_Reader>.getInstance();
        rankStatusInfoReader = DataReaderClassEx<RankStatusInfoC, RankStatusInfoC_Reader>.getInstance();
        smSmithyDescReader = DataReaderClassEx<SmithyDescInfo, SmithyDescInfo_Reader>.getInstance();
        smAllianceBuildInfoReader = DataReaderClassEx<ConfraternityBuildInfo, ConfraternityBuildInfo_Reader>.getInstance();
        smDonationBuildInfoReader = DataReaderClassEx<DonationBuildInfo, DonationBuildInfo_Reader>.getInstance();
        mallGoodInfoReader = DataReaderClassEx<MallGoodInfoC, MallGoodInfoC_Reader>.getInstance();
        mallPageInfoReader = DataReaderClassEx<MallPageInfoC, MallPageInfoC_Reader>.getInstance();
        string_HitsReader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
        skillReader = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance();
        heroRestReader = DataReaderClassEx<HeroRestInfo, HeroRestInfo_Reader>.getInstance();

        // Builds smAllAtkUnitRecruitable from the barrack tables now that their reader is set.
        PostInitAtkUnitBuildInfo();

        // The castle evolve thresholds are read once here; a table value that is not an integer is
        // stored as -1.
        CastleEvolvingLv1st = GetGlobalInfoValue( GlobalInfoDef.GID_CastleEvolveLevel1 );
        CastleEvolvingLv2nd = GetGlobalInfoValue( GlobalInfoDef.GID_CastleEvolveLevel2 );
        CastleEvolvingLv3th = GetGlobalInfoValue( GlobalInfoDef.GID_CastleEvolveLevel3 );
        CastleEvolvingLv4th = GetGlobalInfoValue( GlobalInfoDef.GID_CastleEvolveLevel4 );
        CastleEvolvingLv5th = GetGlobalInfoValue( GlobalInfoDef.GID_CastleEvolveLevel5 );
    }
    /// <summary>
    /// Reads building record 1, the same id GetBuildNeedBuilding returns, at row tolv; tolv at or
    /// past the row count returns 99999999.
    /// </summary>
    public static int GetCastleLvupResRequire(int tolv)
    {
        if (tolv < infoReader.getInfo(1).BuildingLvInfo.Count)
            return (int)infoReader.getInfo(1).BuildingLvInfo[tolv].CostResNum.GetValue();
        return 99999999;
    }

    /// <summary>
    /// Clamps castleLv into 1 to the record count of the building-number table before the lookup,
    /// so 0 reads record 1 and any larger value reads the last record.
    /// </summary>
    public static List<BuildingNumberLvInfoC> GetCastleUpgradeRequirement(int castleLv)
    {
        castleLv = Mathf.Clamp(castleLv, 1, buildNumReader.getCount());
        BuildNumberInfoC castleBuildNumInfo = buildNumReader.getInfo(castleLv);

        return castleBuildNumInfo.lvInfo;
    }

    public static Dictionary<uint, int> GetBuildingNumbers(int castleLevel)
    {
        Dictionary<uint, int> output = new Dictionary<uint, int>();

        return output;
    }

    /// <summary>
    /// Scans rows in order and returns true at the first NeedPreLv equal to targetLevel, or false
    /// as soon as one exceeds it, so the early stop treats NeedPreLv as non-decreasing along the
    /// rows. Example: NeedPreLv 1, 2, 4 with targetLevel 3 returns false at the 4.
    /// </summary>
    public static bool CanBuildUpgradeInNextCastleLv(int buildId, int targetLevel)
    {
        List<BuildingLvInfoC> blivList = infoReader.getInfo(buildId).BuildingLvInfo;
        for (int i = 0; i < blivList.Count; i++)
        {
            if (blivList[i].NeedPreLv.GetValue() == targetLevel)
            {
                return true;
            }

            if (blivList[i].NeedPreLv.GetValue() > targetLevel)
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns 0 when defLevel equals the row count of defence area 1. Otherwise it reads row
    /// defLevel, which is the row after the current 1-based level, and returns the id of that row's
    /// last defence tower entry; levels below 1 read row 1.
    /// </summary>
    public static int GetLevelUpCastleDefNumberChange(int defLevel)
    {
        int output = 0;
        if (defLevel == defUnitBuildInfoReader.getInfo(1).lvInfo.Count)
        {
            return output;
        }
        if (defLevel < 1)
            defLevel = 1;
        
        List<DefTowerInfoC> dic = defUnitBuildInfoReader.getInfo(1).lvInfo[defLevel].defTowerInfoList;
        int index = dic.Count-1;

        output = defUnitBuildInfoReader.getInfo(1).lvInfo[defLevel].defTowerInfoList[index].id.GetValue();
        return output;
    }

    public static Dictionary<uint, BuildingLvUpInfo> GetLevelUpBuildNumberChange(int castleLevel, int tocastleLevel)
    {
        Dictionary<uint, BuildingLvUpInfo> bldgs = new Dictionary<uint, BuildingLvUpInfo>();

        return bldgs;
    }

    /// <summary>
    /// level is 1-based and capped at the row count; 0 or below returns 0.
    /// </summary>
    public static uint GetMineMaxStorage(BuildingDetailType_Enum typeId, int level)
    {
        if (level > 0)
        {
            List<MineBuildLvInfoC> listLvInfo = smMineInfoReader.getInfo((int)typeId).MineBuildLvInfo;
            int lv = Mathf.Min(level, listLvInfo.Count) - 1;
            return listLvInfo[lv].MaxStorage.GetValue();
        }
        return 0;
    }

    /// <summary>
    /// Same level mapping as GetMineMaxStorage, and a type with no mine record also returns 0.
    /// </summary>
    public static uint GetMineProduce(BuildingDetailType_Enum typeId, int level)
    {
        if (level > 0)
        {
            MineBuildInfoC mbic = smMineInfoReader.getInfo((int)typeId);
            if (mbic != null)
            {
                List<MineBuildLvInfoC> listLvInfo = mbic.MineBuildLvInfo;
                int lv = Mathf.Min(level, listLvInfo.Count) - 1;
                return listLvInfo[lv].ProducePerMin.GetValue();
            }
        }
        return 0;
    }

    /// <summary>
    /// Mine Get产量.根据等级.
    /// </summary>
    /// <param name="typeId">Mine类型.</param>
    /// <param name="level">Mine等级.</param>
    public static uint GetMineSmallCollect(BuildingDetailType_Enum typeId, int level)
    {
        if (level > 0)
        {
            MineBuildInfoC mbic = smMineInfoReader.getInfo((int)typeId);
            if (mbic != null)
            {
                List<MineBuildLvInfoC> listLvInfo = mbic.MineBuildLvInfo;
                int lv = Mathf.Min(level, listLvInfo.Count) - 1;
                return listLvInfo[lv].SmallCollect.GetValue();
            }
        }
        return 0;
    }

    /// <summary>
    /// Mine Get产量.根据等级.
    /// </summary>
    /// <param name="typeId">Mine类型.</param>
    /// <param name="level">Mine等级.</param>
    public static uint GetMineBigCollect(BuildingDetailType_Enum typeId, int level)
    {
        if (level > 0)
        {
            MineBuildInfoC mbic = smMineInfoReader.getInfo((int)typeId);
            if (mbic != null)
            {
                List<MineBuildLvInfoC> listLvInfo = mbic.MineBuildLvInfo;
                int lv = Mathf.Min(level, listLvInfo.Count) - 1;
                return listLvInfo[lv].BigCollect.GetValue();
            }
        }
        return 0;
    }

	/// <summary>
	/// 获取矿场额外槽位信息.
	/// </summary>
	/// <param name="buildType"></param>
	/// <param name="level"></param>
	/// <returns></returns>
	public static List<int> GetMineExtraSlots(BuildingDetailType_Enum buildType, int level)
    {
        // Copies the ExtraSlots bytes into a new int list; returns null for level 0 or below or a
        // type with no mine record.
        if (level > 0)
        {
            MineBuildInfoC mbic = smMineInfoReader.getInfo((int)buildType);
            if (mbic != null)
            {
                List<MineBuildLvInfoC> listLvInfo = mbic.MineBuildLvInfo;
                int lv = Mathf.Min(level, listLvInfo.Count) - 1;
                List<BYTE> extraSlots = listLvInfo[lv].ExtraSlots;
				List<int> retList = new List<int>();
                foreach (BYTE slot in extraSlots)
				{
					retList.Add( (int)slot.GetValue() );
				}
                return retList;
            }
        }
		return null;
    }

    /// <summary>
    /// Caps level at the row count but has no lower bound, so level must be at least 1.
    /// </summary>
    public static int GetStorageMaxLoad(BuildingDetailType_Enum typeId, int level)
    {
        int maxlevel = storageInfoReader.getInfo((int)typeId).StorageBuildLvInfo.Count;

        if (level > maxlevel)
            level = maxlevel;

        return (int)storageInfoReader.getInfo((int)typeId).StorageBuildLvInfo[level - 1].MaxStorage.GetValue();
    }

    // 保险箱可保护的量.
    public static uint GetStrongRoomCapcity(BuildingDetailType_Enum buildType, int buildLv)
    {
        // LvInfo holds one value per level; buildLv is capped at its length and read at buildLv -
        // 1. Level 0 or below, or no record, gives 0.
        if (buildLv > 0)
        {
            StrongRoomBuildInfo srbi = smStrongRoomInfoReader.getInfo((int)buildType);
            if (srbi != null)
            {
                List<DWORD> dwList = srbi.LvInfo;
                buildLv = Mathf.Min(buildLv, dwList.Count);
                return dwList[buildLv - 1].GetValue();
            }
        }
        return 0;
    }

    //和服外防守开启需要城堡
    public static byte GetOutterDefenceUnlockLevel()
    {
        // Returns the id of the first outer-defence row, which the defence getters below use as
        // the level that row starts at; byte.MaxValue when the area has no record.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo((int)DEFENCE_REGION_TYPE.DRT_OUTTER_DEFENCE);
		if(ducb!=null)
			return ducb.lvInfo[0].id.GetValue();
		
        return byte.MaxValue;
    }


    /// <summary>
    /// A defence area's rows start at the level stored in the first row's id, so realIndex is level
    /// minus that id. Example: with first id 3, level 5 reads row 2. Levels past the end read the
    /// last row, and levels below the first id, or no record, return 0.
    /// </summary>
    public static ushort GetDefLvSoilderPopLimit(int level, int areaIndex)
    {
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();

            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].maxSoldierPopulation.GetValue();
            }
        }
        return 0;
    }

    //最大英雄数限制
    public static byte GetDefLvHeroLimit(int level, int areaIndex)
    {
        // Same row mapping as GetDefLvSoilderPopLimit, reading maxHeroNum.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();

            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].maxHeroNum.GetValue();
            }
        }
        return 0;
    }

    public static int GetDefLvTowerPopLimit(int level, int areaIndex)
    {
        // Same row mapping as GetDefLvSoilderPopLimit, reading maxTowerPopulation.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();

            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].maxTowerPopulation.GetValue();
            }
        }
        return 0;
    }

    //攻法区宽度
    public static int GetDefLvDefAreaWidth(int level, int areaIndex)
    {
        // Same row mapping as GetDefLvSoilderPopLimit, reading defendRegionWidth.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();
            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].defendRegionWidth.GetValue();
            }
        }
        return 0;
    }

    //攻法区高度
    public static int GetDefLvDefAreaPos(int level, int areaIndex)
    {
        // Same row mapping as GetDefLvSoilderPopLimit, reading defendRegionHeight.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();
            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].defendRegionHeight.GetValue();
            }
        }
        return 0;
    }
    
    // 防守区的最大级别.
    public static byte GetDefMaxLv(int areaIndex)
    {
        // The last row's id, which under the id-as-starting-level mapping is the highest level of
        // that area; 0 when there is no record.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            int index = ducb.lvInfo.Count - 1;
            return ducb.lvInfo[index].id.GetValue();
        }
        return 0;
    }

    //攻法区宽度
    public static int GetDefLvAtkAreaWidth(int level, int areaIndex)
    {
        // Same row mapping as the other area getters, but a missing record or a level below the
        // first row returns 10 instead of 0.
        DefUnitBuildInfoC ducb = defUnitBuildInfoReader.getInfo(areaIndex);
        if (ducb != null)
        {
            List<DefUnitBuildLvInfoC> dsit = ducb.lvInfo;
            int realIndex = level - dsit[0].id.GetValue();
            if (realIndex >= 0)
            {
                realIndex = Mathf.Min(realIndex, dsit.Count - 1);
                return dsit[realIndex].attackRegionWidth.GetValue();
            }
        }
        return 10;
    }

    //攻法区高度
    public static int GetDefLvAtkAreaPos(int level)
    {
        // Unlike the per-area getters, this and GetDefLvBattleTime always read area 1 and treat
        // level as a 1-based row number clamped into 1 to the row count.
        if (level < 1)
            level = 1;
        if (level > defUnitBuildInfoReader.getInfo(1).lvInfo.Count)
            level = defUnitBuildInfoReader.getInfo(1).lvInfo.Count;
        return defUnitBuildInfoReader.getInfo(1).lvInfo[level - 1].attackRegionHeight.GetValue();
    }

    //战场停留时间
    public static int GetDefLvBattleTime(int level)
    {
        if (level < 1)
            level = 1;
        if (level > defUnitBuildInfoReader.getInfo(1).lvInfo.Count)
            level = defUnitBuildInfoReader.getInfo(1).lvInfo.Count;
        return (int)(defUnitBuildInfoReader.getInfo(1).lvInfo[level - 1].campaignMaxTime.GetValue());
    }

    //--------------------------------------
    
    public static bool CanCastleDefUpgrade(int castleLevel, int nowDefLv)
    {
        // Reads area 1 only. A level past the row count cannot upgrade; otherwise castleLevel is
        // compared with needCastleLv of row nowDefLv - 1. Example: nowDefLv 3 is checked against
        // row 2.
        if (nowDefLv < 1)
            nowDefLv = 1;

        int maxlevel = defUnitBuildInfoReader.getInfo(1).lvInfo.Count;
        if (nowDefLv > maxlevel)
            return false;
        else
        {
            if (castleLevel >= defUnitBuildInfoReader.getInfo(1).lvInfo[nowDefLv - 1].needCastleLv.GetValue())
                return true;
            return false;
        }
    }

    public static int GetDefNeedCastleLv(int nowDeflv)
    {
        // No clamping here, so nowDeflv must lie in 1 to the row count of area 1.
        return defUnitBuildInfoReader.getInfo(1).lvInfo[nowDeflv - 1].needCastleLv.GetValue();
    }

    public static bool CastleDefGetTheMaxLevel(int defLevel)
    {
        if (defLevel < 1)
            defLevel = 1;
        // True only when defLevel equals the row count exactly; levels above it return false.
        if (defUnitBuildInfoReader.getInfo(1).lvInfo.Count == defLevel)
            return true;
        return false;
    }

    public static ushort GetHouseProvideFood(int level)
    {
        if (level > 0)
        {
            // The house table is keyed by level, capped at its record count; level 0 or below
            // gives 0.
            level = UnityEngine.Mathf.Min(level, houseInfoReader.getCount());
            return houseInfoReader.getInfo(level).ProvideFood.GetValue();
        }
        return 0;
    }

    public static Vector2 GetBuildingModelBoundBox(BuildingDetailType_Enum typeCode, int level)
    {
        if (level >= 0)
        {
            // Model records are keyed by type times 100 plus level, so type 12 at level 3 looks up
            // 1203; level must stay below 100 for the key to stay inside its type's block.
            int key = (int)typeCode * 100 + level;
            BuildingModelInfo bmi = buildingModelInfoReader.getInfo(key);
            if (bmi != null)
            {
                return new Vector2(bmi.boundWidth.GetValue(), bmi.boundHeight.GetValue());
            }
        }
        return Vector2.zero;
    }

    public static float GetBuildingActionHeight(BuildingDetailType_Enum typeCode, int level)
    {
        if (level >= 0)
        {
            int key = (int)typeCode * 100 + level;
            BuildingModelInfo bmi = buildingModelInfoReader.getInfo(key);
            if (bmi != null)
            {
                return bmi.actionHeight.GetValue();
            }
        }
        return 0;
    }

    #region ScienceCal
    /// <summary>
    /// Reads the skill's CoolDown and returns it after HomelandUIMnger.GetApproximateValue.
    /// </summary>
    public static float GetUnitCoolTime(int skillId)
    {
        float retVal = skillReader.getInfo(skillId).CoolDown.GetValue();
        retVal = HomelandUIMnger.GetApproximateValue(retVal);
        return retVal;
    }

    public static List<ScienceBuildUpgradeUnitInfoC> GetScienceBuildUnitList(BuildingDetailType_Enum typeCode, int level)
    {
        // level is 1-based and capped at the row count. Level 0 or below, or no record, returns
        // null, and ComposeUpgradeUtility_Technology uses that null for a building at level 0.
        if (level > 0)
        {
            ScienceBuildInfoC sbic = smScienceBuildInfoReader.getInfo((int)typeCode);
            if (sbic != null)
            {
                List<ScienceBuildLvInfoC> listSbic = sbic.scienceBuildLvInfo;
                level = Mathf.Min(level, listSbic.Count);
                return listSbic[level - 1].UpgradeUnitInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first building level (1-based) whose upgrade list includes unitId, or 0 when
    /// none does.
    /// </summary>
    public static int GetUpgradeScienceCatleLevel(BuildingDetailType_Enum typeCode, int unitId)
    {
        List<ScienceBuildLvInfoC> infos = smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo;
        for (int i = 0; i < infos.Count; i++)
        {
            List<ScienceBuildUpgradeUnitInfoC> unitInfos = infos[i].UpgradeUnitInfo;
            for (int j = 0; j < unitInfos.Count; j++)
            {
                if (unitInfos[j].id.GetValue() == unitId)
                {
                    return i + 1;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Scans from the lowest building level and returns the 1-based level whose list lets unitid
    /// reach level + 1; returns 9 when no row matches.
    /// </summary>
    public static int GetUpgradeScienceLevel(BuildingDetailType_Enum typeCode, int unitid, int level)
    {
        List<ScienceBuildLvInfoC> infos = smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo;
        
        for (int i = 0; i < infos.Count; i++)
        {
            List<ScienceBuildUpgradeUnitInfoC> unitInfos = infos[i].UpgradeUnitInfo;
            
            for (int j = 0; j < unitInfos.Count; j++)
            {
                if (unitInfos[j].id.GetValue() == unitid && unitInfos[j].canUpgradeUnitLevel.GetValue() == level + 1)
                {
                    return i + 1;
                }
            }
        }
        return 9;
    }

    /// <summary>
    /// Returns upgradeTime of the first entry matching both unit and target level; returns
    /// int.MaxValue converted to uint when there is no match or no record.
    /// </summary>
    public static uint GetUpgradeScienceTime(BuildingDetailType_Enum typeCode, int unitId, int unitTargetLv)
    {
		ScienceBuildInfoC sbic = smScienceBuildInfoReader.getInfo((int)typeCode);
		if(sbic!=null)
		{
	        foreach(ScienceBuildLvInfoC sblic in sbic.scienceBuildLvInfo)
	        {
	            foreach (ScienceBuildUpgradeUnitInfoC sbi in sblic.UpgradeUnitInfo)
	            {
	                if(sbi.id.GetValue()==unitId && sbi.canUpgradeUnitLevel.GetValue() == unitTargetLv)
	                {
	                    return sbi.upgradeTime.GetValue();
	                }
	            }
	        }
		}
		return int.MaxValue;
    }

    /// <summary>
    /// Returns timeEveryDiamand of the first entry for unitid whose canUpgradeUnitLevel is at least
    /// unitLevel; returns 1 when nothing matches.
    /// </summary>
    public static int GetUpgradeScienceDiaCos(BuildingDetailType_Enum typeCode, int unitid, int unitLevel)
    {
        List<ScienceBuildLvInfoC> infos = smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo;

        for (int i = 0; i < infos.Count; i++)
        {
            List<ScienceBuildUpgradeUnitInfoC> unitInfos = infos[i].UpgradeUnitInfo;

            for (int j = 0; j < unitInfos.Count; j++)
            {
                if (unitInfos[j].id.GetValue() == unitid && unitInfos[j].canUpgradeUnitLevel.GetValue() >= unitLevel)
                {
                    return unitInfos[j].timeEveryDiamand.GetValue();
                }
            }
        }
        return 1;
    }

	/// <summary>
	/// 是否已研究到顶点.
	/// </summary>
	public static bool ReachHouseTechMaxLevel( BuildingDetailType_Enum typeCode, int houseLevel, int unitID, int techLv )
	{
		// Turns houseLevel into a 0-based row, using the last row when it is past the end. Example
		// with 3 rows: houseLevel 2 reads row 1, and houseLevel 5 reads row 2.
		ScienceBuildInfoC sbic = smScienceBuildInfoReader.getInfo((int)typeCode);
		if( houseLevel > sbic.scienceBuildLvInfo.Count )
		{
			houseLevel = sbic.scienceBuildLvInfo.Count - 1;
		}
		else
		{
			houseLevel --;
		}
		List<ScienceBuildUpgradeUnitInfoC> unitInfos = sbic.scienceBuildLvInfo[houseLevel].UpgradeUnitInfo;
		// A unit not listed at this building level falls through to true, the same answer as a
		// maxed-out unit.
		for( int i=0; i < unitInfos.Count; ++ i )
		{
			if( unitID == unitInfos[i].id.GetValue() )
			{
				//	技术等级已达到顶点.
				if( techLv >= unitInfos[i].canUpgradeUnitLevel.GetValue() )
				{
					return true;
				}
				return false;
			}
		}
		return true;
	}


	/// <summary>
	/// Level 1 always counts as adding units; a higher level counts when its upgrade list is longer
	/// than the previous level's; a level past the row count gives false.
	/// </summary>
	public static bool HaveScienceUnitDevelop(BuildingDetailType_Enum typeCode, int nowLevel)
    {
        if (nowLevel > smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo.Count)
            return false;

        if (nowLevel == 1 || smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo[nowLevel - 1].UpgradeUnitInfo.Count > smScienceBuildInfoReader.getInfo((int)typeCode).scienceBuildLvInfo[nowLevel - 2].UpgradeUnitInfo.Count)
            return true;

        return false;
    }

    /// <summary>
    /// Returns the ids of units first added at targetLevel; level 1 or below gives the whole first
    /// list. Higher levels are capped at the row count. The method copies that level's list and
    /// drops as many leading entries as the previous level had, so each level's list is read as
    /// starting with the previous level's units. Example: level 1 [A] and level 2 [A, B, C] give
    /// [B, C].
    /// </summary>
    public static List<int> GetScienceDevelopUnitList(int typeEnum, int targetLevel)
    {
        List<int> output = new List<int>();
        if (targetLevel <= 1)
        {
            targetLevel = 1;
            foreach (ScienceBuildUpgradeUnitInfoC scienceBuildUpgradeUnitInfo in smScienceBuildInfoReader.getInfo(typeEnum).scienceBuildLvInfo[0].UpgradeUnitInfo)
            {
                output.Add((int)scienceBuildUpgradeUnitInfo.id.GetValue());
            }
            return output;
        }

        if (targetLevel > smScienceBuildInfoReader.getInfo(typeEnum).scienceBuildLvInfo.Count)
            targetLevel = smScienceBuildInfoReader.getInfo(typeEnum).scienceBuildLvInfo.Count;
        List<ScienceBuildUpgradeUnitInfoC> pastList = smScienceBuildInfoReader.getInfo(typeEnum).scienceBuildLvInfo[targetLevel - 1].UpgradeUnitInfo;
        List<ScienceBuildUpgradeUnitInfoC> refreshList = new List<ScienceBuildUpgradeUnitInfoC>();
        // refreshList is a separate list, so the RemoveAt calls below leave the table's own list
        // untouched.
        for (int i = 0; i < pastList.Count; ++i)
            refreshList.Add(pastList[i].DeepClone());

        int removeCount = smScienceBuildInfoReader.getInfo(typeEnum).scienceBuildLvInfo[targetLevel - 2].UpgradeUnitInfo.Count;
        for (int i = 0; i < removeCount; ++i)
            refreshList.RemoveAt(0);

        if (refreshList.Count > 0)
        {
            foreach (ScienceBuildUpgradeUnitInfoC scienceBuildUpgradeUnitInfo in refreshList)
            {
                output.Add((int)scienceBuildUpgradeUnitInfo.id.GetValue());
            }
        }

        return output;
    }

    public static string GetUnitName(int unitIndex)
    {
        TextInfo ti = unitNameInfoReader.getInfo(unitIndex);
        string unitName = ti.content.GetValue();
        return unitName;
    }

    /// <summary>
    /// The level is clamped by FixUnitLevel before reading row level - 1; the price, resource type
    /// and diamond getters below follow the same pattern.
    /// </summary>
    public static int GetUnitProduceTime(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return (int)unitProduceInfoReader.getInfo(unitIndex).unitConsumeLvInfo[level - 1].costTime.GetValue();
    }

    public static uint GetUnitPrice(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitProduceInfoReader.getInfo(unitIndex).unitConsumeLvInfo[level - 1].NeedResNum.GetValue();
    }

    public static int GetUnitResType(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitProduceInfoReader.getInfo(unitIndex).unitConsumeLvInfo[level - 1].ResIndexID.GetValue();
    }
    public static int GetUnitDiamondCos(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitProduceInfoReader.getInfo(unitIndex).unitConsumeLvInfo[level - 1].timeEveryDiamand.GetValue();
    }

    public static int GetUnitFoodCost(int unitIndex)
    {
        return unitInfoReader.getInfo(unitIndex).population.GetValue();
    }

    #region 新英雄研究
    /// <summary>
    /// Clamps level into 1 to the number of level entries. Heroes take the count from the hero
    /// attribute table; other units use the unit exclusive table. Example: with 10 entries, level 0
    /// becomes 1 and 15 becomes 10.
    /// </summary>
    private static int FixUnitLevel(int unitIndex , int level)
    {
        UnitExclusiveInfo lshiUExclusiveInfo = null;
        HeroAttributeInfo lshiHAttributeInfo = null;

        if (isHero(unitIndex))
        {
            lshiHAttributeInfo = DataReaderClassEx<HeroAttributeInfo, HeroAttributeInfo_Reader>.getInstance().getInfo(unitIndex);
            int nLv = lshiHAttributeInfo.lvInfos.Count;
            return Mathf.Clamp(level, 1, nLv);
        }
        else
        {
            lshiUExclusiveInfo = DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitIndex);
            int nLv = lshiUExclusiveInfo.lvInfos.Count;
            return Mathf.Clamp(level, 1, nLv);
        }
    }
    #endregion

    /// <summary>
    /// A unit counts as a hero when its base info unitType equals UnitsType_Hero.
    /// </summary>
    static bool isHero(int unitIndex)
    {
        UnitBaseInfo lshiUBaseInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitIndex);
        return (UnitsType_Enum.UnitsType_Hero == (UnitsType_Enum)lshiUBaseInfo.unitType.GetValue());
    }

    /// <summary>
    /// The unit's spDesc value is used as the key into the unit text table.
    /// </summary>
    public static string getUnitInfo(int unitIndex)
    {
        return unitNameInfoReader.getInfo((int)unitInfoReader.getInfo(unitIndex).spDesc.GetValue()).content.GetValue();
    }

    /// <summary>
    /// Looks up the skill text for the unit's InitiativeSkillId.
    /// </summary>
    public static string getUnitSkillStr(int unitIndex, int level)
    {
        int skillID = getUnitSkillID(unitIndex, level);
        return skillTextReader.getInfo(skillID).content.GetValue();
    }

    public static int getUnitHP(int unitIndex, int level)
    {
        // level is not clamped here or in getUnitAtk, so it must lie in 1 to the unit's level
        // count.
        return DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitIndex).lvInfos[level - 1].hp.GetValue();
    }

    public static int getUnitAtk(int unitIndex, int level)
    {
        UnitExclusiveInfo uei = DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitIndex);
        return uei.lvInfos[level - 1].attack.GetValue();
    }

    /// <summary>
    /// Reads moveSpeed at row level - 1 without clamping and divides by 10 to get a fractional
    /// value. The result is returned after HomelandUIMnger.GetApproximateValue.
    /// </summary>
    public static float getUnitSpd(int unitIndex, int level)
    {
		//有小数点(除)
		float retVal = DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitIndex).lvInfos[level - 1].moveSpeed.GetValue() / 10f;
        retVal = HomelandUIMnger.GetApproximateValue(retVal);
		return retVal;
    }

    /// <summary>
    /// The range comes from the unit's normal skill: x is MinRange and y is MaxRange.
    /// </summary>
    public static Vector2 getUnitRange(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);

        Vector2 retVal = Vector2.zero;
        ushort skillId = unitInfoReader.getInfo(unitIndex).normalSkillId.GetValue();
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);

        retVal.x = skillInfo.MinRange.GetValue();
        retVal.y = skillInfo.MaxRange.GetValue();
		return retVal;
    }

    //注意后端数值是路数单位
    public static float getUnitView(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitIndex).lvInfos[level - 1].maxRadLE.GetValue();
    }
    public static int getUnitAtkType(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitInfoReader.getInfo(unitIndex).attackType.GetValue();
    }
    public static int getUnitMoveType(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitInfoReader.getInfo(unitIndex).moveType.GetValue();
    }
	/// <summary>
	/// 返回兵种种族.
	/// </summary>
	public static int getUnitRace(int unitIndex, int level)
	{
		level = FixUnitLevel (unitIndex, level);
		return unitInfoReader.getInfo (unitIndex).defenceType.GetValue ();
	}
    public static int getUnitDescID(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return (int)unitInfoReader.getInfo(unitIndex).desc.GetValue();
    }
    //战斗技能
    public static int getUnitSkillID(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitInfoReader.getInfo(unitIndex).InitiativeSkillId.GetValue();
    }
    //被动技能
    public static int getUnitPassiveSkillID(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitInfoReader.getInfo(unitIndex).PassiveSkillId.GetValue();
    }
    //取防御类型
    public static int getUnitDefenceType(int unitIndex, int level)
    {
        level = FixUnitLevel(unitIndex, level);
        return unitInfoReader.getInfo(unitIndex).defenceType.GetValue();
    }
    //技能信息ID
    public  static int getUnitSKillinfoId(int unitIndex)
    {
        return (int)unitInfoReader.getInfo (unitIndex).skillDesc.GetValue ();
    }
    //怪物类型
    public static int getUnitSpecificId(int unitIndex)
    {
        return (int)unitInfoReader.getInfo(unitIndex).spDesc.GetValue();
    }
    public static int getUnitNormalSkillId(int unitIndex)
    {
        return unitInfoReader.getInfo(unitIndex).normalSkillId.GetValue();
    }
    #endregion

    /// <summary>
    /// Black market records are keyed by level, capped at the record count; level 0 or below gives
    /// 0.
    /// </summary>
    public static byte GetBlackMarketSlotNum(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, blackMarketInfoReader.getCount());
            return blackMarketInfoReader.getInfo(level).slotMaxNum.GetValue();
        }
        return 0;
    }

    public static int GetBlackMarketCostSpeed(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, blackMarketInfoReader.getCount());
            BlackMarketBuildInfoC bmbi = blackMarketInfoReader.getInfo(level);
            if (bmbi != null)
            {
                return bmbi.timeEveryDiamand.GetValue();
            }
        }
        return 0;
    }

    /// <summary>
    /// Uses the same level mapping as GetBlackMarketSlotNum; level 0 or below, or no record,
    /// returns int.MaxValue converted to uint.
    /// </summary>
    public static uint GetBlackMarketRefreshTime(int level)
    {
        if (level > 0)
        {
            level = Mathf.Min(level, blackMarketInfoReader.getCount());
            BlackMarketBuildInfoC bmbi = blackMarketInfoReader.getInfo(level);
            if (bmbi != null)
            {
                return bmbi.refreshTime.GetValue();
            }
        }
        return int.MaxValue;
    }

    #region Mall
    /// <summary>
    /// Walks every UI_Type_Mall value except 0 in enum order and collects the good ids of each page
    /// that has a record. Pages with no record are skipped, and an id listed on several pages
    /// appears several times.
    /// </summary>
    public static List<int> GetMallGoodList()
    {
        List<int> returnList = new List<int>();
        foreach( UI_Type_Mall uimer in Enum.GetValues(typeof(UI_Type_Mall)))
        {
            if((int)uimer != 0)
            {
                MallPageInfoC pageInfo = mallPageInfoReader.getInfo((int)uimer);
                if(pageInfo != null)
                {
                    List<GoodIdList> goodIdLists = pageInfo.PageGoodList;
                    foreach (GoodIdList goodIdList in goodIdLists)
                    {
                        returnList.Add((int)goodIdList.id.GetValue());
                    }
                }
            }
        }
        return returnList;
    }

    public static int GetMallStringId(int mallId)
    {
        // Returns the good's GoodName field converted to int.
        int charCode = (int)mallGoodInfoReader.getInfo(mallId).GoodName.GetValue();
        return charCode;
    }

    public static int GetMallProduceId(int mallID)
    {
        int produceId = (int)mallGoodInfoReader.getInfo(mallID).ProduceId.GetValue();
        return produceId;
    }
    #endregion

    #region 
    //连胜轮数限制，没有限制就返回0
    public static int GetRankDownLimitNum()
    {
        return 0;
    }
    #endregion

    #region 赌场数据
    //获取掷骰子物品数量
    public static int GetCacinoGoodItemNum(int level)
    {
        // level is clamped into 1 to the record count and used directly as the record key.
        if (level < 1)
            level = 1;
        if (level > gamblingBuildInfoCReader.getCount())
            level = gamblingBuildInfoCReader.getCount();
        int num = gamblingBuildInfoCReader.getInfo(level).rewardNum.GetValue();

        return num;
    }

    public static int GetMyGroupIdData(int myScorre)
    {
        return 0;
    }
    /// <summary>
    /// 获得组名偏移值
    /// </summary>
    /// <param name="groupId"></param>
    /// <returns></returns>
    public static int GetMyGroupServerEnum(int groupId)
    {
        return 0;
    }
    #endregion

    #region 赌场数据
    /// <summary>
    /// freshResNum of record 1 is a ';'-separated list of costs, one per play, and playTime is
    /// 1-based. Example: "5;10;20" gives 10 for playTime 2 and 0 for playTime 4. Each entry must
    /// parse as an integer, or int.Parse throws.
    /// </summary>
    public static int GetCasinoRefreshCostDia(int playTime)
    {
        string diaString = gamblingBuildInfoCReader.getInfo(1).freshResNum.GetValue();

        string[] diaSplitStrings = diaString.Split(new char[] { ';' });
        if (playTime <= diaSplitStrings.Length)
            return int.Parse(diaSplitStrings[playTime - 1]);
        else
            return 0;
    }
    #endregion

    #region 城堡进化节点.

    /// <summary>
    /// 第一阶段进化节点.
    /// </summary>
    public static int CastleEvolvingLv1st { get; private set; }

    /// <summary>
    /// 第二阶段进化节点.
    /// </summary>
    public static int CastleEvolvingLv2nd { get; private set; }

    /// <summary>
    /// 第三阶段进化节点.
    /// </summary>
    public static int CastleEvolvingLv3th { get; private set; }

    /// <summary>
    /// 第四阶段进化节点.
    /// </summary>
    public static int CastleEvolvingLv4th { get; private set; }

    /// <summary>
    /// 第五阶段进化节点.
    /// </summary>
    public static int CastleEvolvingLv5th { get; private set; }

    #endregion

    #region 城堡进化数据
    //获取各种全局变量
    public static int GetGlobalInfoValue(GlobalInfoDef typeCode)
    {
        // Returns -1 when the stored string is not an integer.
        GlobalInfo globalInfo = globalInfoReader.getInfo((int)typeCode);
        int value;
        if (int.TryParse(globalInfo.Value.GetValue(), out value))
        {
            return value;
        }
        return -1;
    }

    #endregion

    #region//获取角色Buff加成	
    //按4倍计算
    public static float GetCharBuffRatio(CharacterBuffType cbt)
    {
        // When the player has the buff, the commodity value for it is read as a percentage, so 150
        // gives 1.5; otherwise 1.0 is returned, which leaves a multiplied value unchanged.
        if (GameManager.UserInfoMgr.HasCharacterBuff(cbt))
        {
            CommodityInfoC lshiCommodityInfo = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo((int)cbt);
            return (float)lshiCommodityInfo.value.GetValue() / 100f;
        }
        return 1.0f;
    }
    #endregion

    #region//获取英雄休息数据	
    //根据id获取英雄酒馆秒数的值	
    public static int GetHeroRest_TmEveryDiamond(int index)
    {
        // Reads tmEveryDia from the first level row only.
        return heroRestReader.getInfo(index).LvInfoList[0].tmEveryDia.GetValue();
    }
    #endregion

    #region //获取所有兵种特性数据	

	/// <summary>
	/// 单位训练时间.
	/// </summary>
	public static int GetUnitConstructCostTime( int unitId, int level )
	{
		// Level 1 or below reads the first row; there is no upper clamp, so level must not exceed
		// the row count.
		if( level <= 1 )
			return (int)unitProduceInfoReader.getInfo( unitId ).unitConsumeLvInfo[0].costTime.GetValue();
		return (int)unitProduceInfoReader.getInfo( unitId ).unitConsumeLvInfo[level - 1].costTime.GetValue();
	}
    public static int GetUnitConstructTmEveryDia(int heroIndex)
    {
        // Reads timeEveryDiamand from the first row only.
        return unitProduceInfoReader.getInfo(heroIndex).unitConsumeLvInfo[0].timeEveryDiamand.GetValue();
    }

	/// <summary>
	/// 英雄配置下一级所需酒馆等级是否满足.
	/// </summary>
	public static bool CanTavernReachProLv( int heroId )
	{
		return true;
	}

	/// <summary>
	/// 增加英雄配置等级所需数据.
	/// </summary>
	public static int GetHeroNeedExpData(int heroLevel)
    {
        // The exp table is keyed by hero level.
        return (int)expCInfoReader.getInfo(heroLevel).NeedExp.GetValue();
    }



    #endregion

    #region //取字串

    public static string GetHeroSpeedUpStr(int strId)
    {
        return string_HitsReader.getInfo(strId).content.GetValue();
    }
	#endregion

	#region 建筑工能信息.

	/// <summary>
	/// 获取联盟建筑工能信息.
	/// </summary>
	public static string[] GetBuildingUpgradeUtility(ConfraternityStationType buildType, int curLv)
	{
		// Built lazily with one slot per ConfraternityStationType value, all marked -1. The enum
		// value is used as the array index, so values must run from 0 without gaps.
		if( msAllianceBuidingList == null )
		{
			int length = Enum.GetValues(typeof(ConfraternityStationType)).Length;

			msAllianceBuidingList = new BuildingUpgradeUtility[length] ;
			for(int i=0; i < length; ++ i )
			{
				msAllianceBuidingList[i].Level = -1;
			}
		}
		int buildTypeId = (int)buildType;
		// Recomposes only when curLv differs from the cached level; otherwise the same array
		// instance is returned again.
		if( msAllianceBuidingList[buildTypeId].Level != curLv )
		{
			msAllianceBuidingList[buildTypeId].Level = curLv;
			msAllianceBuidingList[buildTypeId].Utilities = ComposeBuildingUpgradeUtility( buildType, curLv );
		}
		return msAllianceBuidingList[ buildTypeId ].Utilities;
	}

	/// <summary>
	/// 组装联盟建筑升级工能信息.
	/// </summary>
	private static string[] ComposeBuildingUpgradeUtility(ConfraternityStationType buildType, int level)
	{
		List<string> utilityList = new List<string>();

		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();

		// Only the donation and research types add text; every other type gives an empty array.
		switch( buildType )
		{
		case ConfraternityStationType.CST_CITY:
			break;
		case ConfraternityStationType.CST_DONATION:
		{
			DonationBuildInfo_Reader dbiReader = DataReaderClassEx<DonationBuildInfo, DonationBuildInfo_Reader>.getInstance();
			string addTxt = strCodeReader.getInfo( 1944 ).content.GetValue();
			int num = 0;
			// Level 0 shows the first donation record's full maxCount; later levels show the
			// increase to the next level. Example: limits of 10 at level 2 and 15 at level 3 give
			// "+5".
			if( level == 0 )
			{
				num = (int)dbiReader.getInfo( 1 ).maxCount.GetValue();
			}
			else
			{
				num = (int)GetDonationLimit( level + 1 ) - (int)GetDonationLimit( level );
			}
			utilityList.Add( addTxt + "+" + num.ToString() );
		}break;
		case ConfraternityStationType.CST_SHOP:
			break;
		case ConfraternityStationType.CST_RESEARCH:
		{
			string addTxt = strCodeReader.getInfo( 1945 ).content.GetValue();
			utilityList.Add( addTxt );
		}break;
		case ConfraternityStationType.CST_SECRETAREA:
			break;
		default:
			break;
		}

		return utilityList.ToArray();
	}
	#endregion

	#region 建筑工能信息.

	/// <summary>
	/// 获取建筑工能信息.
	/// </summary>
	public static string[] GetBuildingUpgradeUtility(BuildingDetailType_Enum buildType, int currentLv)
	{
		if( msUpgUtyList == null )
		{
			// The cache is sized by BuildingDType_Num, so only types with a lower enum
			// value can be looked up.
			int length = (int)BuildingDetailType_Enum.BuildingDType_Num;

			msUpgUtyList = new BuildingUpgradeUtility[length] ;
			for(int i=0; i < length; ++ i )
			{
				msUpgUtyList[i].Level = -1;
			}
		}
		// Same caching scheme as the alliance overload, keyed by BuildingDetailType_Enum;
		// ResetOnLanguageChange resets these levels to -1.
		int buildTypeId = (int)buildType;
		if( msUpgUtyList[buildTypeId].Level != currentLv )
		{
			msUpgUtyList[buildTypeId].Level = currentLv;
			msUpgUtyList[buildTypeId].Utilities = ComposeBuildingUpgradeUtility( buildType, currentLv );
		}
		return msUpgUtyList[ buildTypeId ].Utilities;
	}

	/// <summary>
	/// 组装建筑升级工能信息.
	/// </summary>
	private static string[] ComposeBuildingUpgradeUtility(BuildingDetailType_Enum buildType, int level)
	{
		List<string> utilityList = new List<string>();
		
		// Several types share one composer, and a type with no case gives an empty array.
		switch( buildType )
		{
		case BuildingDetailType_Enum.BuildingDType_Fort:	//堡垒.
			ComposeUpgradeUtility_Fort(	utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_DepotRes1:
		case BuildingDetailType_Enum.BuildingDType_DepotRes2:	//保险箱.
			ComposeUpgradeUtility_ResStorage( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_Embassy:	//大使馆.
			ComposeUpgradeUtility_Embassy( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_BlackMarket:	//黑市.
			ComposeUpgradeUtility_BlackMartket( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_Smithy:	//铁匠铺.
			ComposeUpgradeUtility_BlackSmith( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_House:	//住宅.
			ComposeUpgradeUtility_House( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_MineRes1:
		case BuildingDetailType_Enum.BuildingDType_MineRes2:	//矿场.
			ComposeUpgradeUtility_Mine( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_Airship:	//飞艇.
			ComposeUpgradeUtility_Airship( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_AttackTechnology:	//攻击科技.
		case BuildingDetailType_Enum.BuildingDType_DefenceTechnology: //防御科技.
		case BuildingDetailType_Enum.BuildingDType_TrapTechnology:	//陷阱科技.
			ComposeUpgradeUtility_Technology( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_GamblingHouse:	// 赌场.
			ComposeUpgradeUtility_Casino( utilityList, buildType, level );
			break;
		case BuildingDetailType_Enum.BuildingDType_InfantryBar:	//步兵军营.
		case BuildingDetailType_Enum.BuildingDType_WizardTower:	//魔法塔.
		case BuildingDetailType_Enum.BuildingDType_MachineryFactory:	//机械工坊.
		case BuildingDetailType_Enum.BuildingDType_DevilGate:	//魔鬼工坊.
			ComposeUpgradeUtility_Barrack( utilityList, buildType, level );
			break;
		default:
			break;
		}

		return utilityList.ToArray();
	}

	/// <summary>
	/// 堡垒工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Fort(	List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		// One below the outer-defence unlock level; a building at exactly that level gets the
		// unlock text. When the area has no record, byte.MaxValue makes this 254.
		int outterDefLevel = GetOutterDefenceUnlockLevel() - 1;
		if( level == 0 )
		{
			list.Add( strCodeReader.getInfo( 1934 ).content.GetValue() );
		}
		else if( level == outterDefLevel )
		{
			list.Add( strCodeReader.getInfo( 1907 ).content.GetValue() );
		}
		int nextLv = level + 1;
		// Soldier population gains from level to level + 1 for areas 1 and 2; the text used
		// depends on which areas gain: area 1 only, area 2 only, or both. Example: area 1 going 20
		// to 25 with no area-2 gain adds the area-1 text with "+5".
		int popDef = GetDefLvSoilderPopLimit( nextLv, 1 ) - GetDefLvSoilderPopLimit( level, 1 );
		int popOut = GetDefLvSoilderPopLimit( nextLv, 2 ) - GetDefLvSoilderPopLimit( level, 2 );
		if( popDef > 0 && popOut <= 0 )
		{
			string addTxt = strCodeReader.getInfo( 1940 ).content.GetValue() + " +" + popDef;
			list.Add( addTxt );
		}
		else if( popDef <= 0 && popOut > 0 )
		{
			string addTxt = strCodeReader.getInfo( 1942 ).content.GetValue() + " +" + popOut;
			list.Add( addTxt );
		}
		else if( popDef > 0 && popOut > 0 )
		{
			string addTxt = strCodeReader.getInfo( 1905 ).content.GetValue() + " +" + popDef + "/ +" + popOut;
			list.Add( addTxt );
		}
		// Hero limit gains add text only when area 2 gains.
		popDef = GetDefLvHeroLimit( nextLv, 1 ) - GetDefLvHeroLimit( level, 1 );
		popOut = GetDefLvHeroLimit( nextLv, 2 ) - GetDefLvHeroLimit( level, 2 );
		if( popOut > 0 )
		{
			string addTxt = strCodeReader.getInfo( 1908 ).content.GetValue() + " +" + popOut;
			list.Add( addTxt );
		}
	}

	/// <summary>
	/// 资源存储类建筑工能.
	/// </summary>
	private static void ComposeUpgradeUtility_ResStorage( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		// DepotRes1 uses text 1926 and the other storage type uses 1927.
		int txtCode = buildType == BuildingDetailType_Enum.BuildingDType_DepotRes1 ? 1926 : 1927;
		// GetStrongRoomCapcity returns 0 for level 0, so at level 0 the whole level-1 capacity is
		// shown as the gain.
		uint addNum = GetStrongRoomCapcity( buildType, level + 1 ) - GetStrongRoomCapcity( buildType, level );
		if( addNum > 0 )
		{
			list.Add( DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo( txtCode ).content.GetValue() + " +" + addNum );
		}
	}

	/// <summary>
	/// 大使馆工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Embassy( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		list.Add( DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo( 1925 ).content.GetValue() );
	}

	/// <summary>
	/// 黑市工能.
	/// </summary>
	private static void ComposeUpgradeUtility_BlackMartket( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		
		// At level 0 the full slot count of level 1 is shown; text 1916 is appended on every call.
		int addNum = GetBlackMarketSlotNum( level + 1 ) - GetBlackMarketSlotNum( level );
		if( addNum > 0 )
		{
			list.Add( strCodeReader.getInfo( 1917 ).content.GetValue() + " +" + addNum );
		}
		list.Add( strCodeReader.getInfo( 1916 ).content.GetValue() );
	}

	/// <summary>
	/// 铁匠铺工能.
	/// </summary>
	private static void ComposeUpgradeUtility_BlackSmith( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		// Adds the smithy product class text for the next level.
		list.Add( GetSmithyProductClass( level + 1 ) );
	}

	/// <summary>
	/// 住宅工能.
	/// </summary>
	private static void ComposeUpgradeUtility_House( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		// Food provided at the next level minus the current one; at level 0 that is the whole
		// level-1 amount.
		int addPop = GetHouseProvideFood( level + 1 ) - GetHouseProvideFood( level );
		if( addPop > 0 )
		{
			list.Add( DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo( 1915 ).content.GetValue() + " +" + addPop );
		}
	}

	/// <summary>
	/// 矿场工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Mine( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		int txtCode1;
		int txtCode2;
		// MineRes1 uses texts 1928 and 1929 and the other mine uses 1930 and 1931: first the
		// production gain, then the storage gain, each added only when positive.
		if( buildType == BuildingDetailType_Enum.BuildingDType_MineRes1 )
		{
			txtCode1 = 1928;
			txtCode2 = 1929;
		}
		else
		{
			txtCode1 = 1930;
			txtCode2 = 1931;
		}
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		uint addNum = GetMineProduce( buildType, level+1 ) - GetMineProduce( buildType, level );
		if( addNum > 0 )
		{
			list.Add( strCodeReader.getInfo( txtCode1 ).content.GetValue() + " +" + addNum );
		}
		addNum = GetMineMaxStorage( buildType, level + 1 ) - GetMineMaxStorage( buildType, level );
		if( addNum > 0 )
		{
			list.Add( strCodeReader.getInfo( txtCode2 ).content.GetValue() + " +" + addNum );
		}
	}

	/// <summary>
	/// 飞艇工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Airship( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		int addNum = GetAirShipPutUnitMaxNum( level + 1 ) - GetAirShipPutUnitMaxNum( level );
		if( addNum > 0 )
		{
			list.Add( strCodeReader.getInfo( 1912 ).content.GetValue() + " +" + addNum );
		}
		addNum = GetAirshipPutHeroMaxNum( level + 1 ) - GetAirshipPutHeroMaxNum( level );
		if( addNum > 0 )
		{
			list.Add( strCodeReader.getInfo( 1913 ).content.GetValue() + " +" + addNum );
		}
	}

	/// <summary>
	/// 科技工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Technology( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		// Unit lists for the next and current levels; at level 0 the current list is null.
		List<ScienceBuildUpgradeUnitInfoC> units = GetScienceBuildUnitList( buildType, level + 1 );
		List<ScienceBuildUpgradeUnitInfoC> unitsOld = GetScienceBuildUnitList( buildType, level );
		if( buildType == BuildingDetailType_Enum.BuildingDType_AttackTechnology )
		{
			list.Add( strCodeReader.getInfo( 1920 ).content.GetValue() );
		}
		else
		{
			int txtCode1;
			int txtCode2;

			if( buildType == BuildingDetailType_Enum.BuildingDType_DefenceTechnology )
			{
				txtCode1 = 1923;
				txtCode2 = 1924;
			}
			else
			{
				txtCode1 = 1921;
				txtCode2 = 1922;
			}
				// When the next level has more units, or there is no current level, the new unit
				// is taken as the last entry of the next level's list and its name is appended to
				// txtCode1's text.
				if( unitsOld == null || units.Count > unitsOld.Count )
				{
					int unitInt = units[units.Count-1].id.GetValue();
					list.Add( strCodeReader.getInfo( txtCode1 ).content.GetValue() + DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo( unitInt ).content.GetValue() );
					list.Add( strCodeReader.getInfo( txtCode2 ).content.GetValue() );
				}
		}
	}

	/// <summary>
	/// 赌场工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Casino( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		list.Add( DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo( 1914 ).content.GetValue() );
	}

	/// <summary>
	/// 兵种军营工能.
	/// </summary>
	private static void ComposeUpgradeUtility_Barrack( List<string> list, BuildingDetailType_Enum buildType, int level )
	{
		String_Interface_Reader strCodeReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
		// Product lists for the next and current levels; at level 0 the current list is null, so
		// the first unit counts as new.
		List<UnitIndexStructC> unitInts = GetBuildProductUnitIDList( buildType, level + 1 );
		List<UnitIndexStructC> unitIntsOld = GetBuildProductUnitIDList( buildType, level );
			if( unitIntsOld == null || unitInts.Count > unitIntsOld.Count )
			{
				int unitInt = unitInts[unitInts.Count-1].id.GetValue();
				list.Add( strCodeReader.getInfo( 1909 ).content.GetValue() + DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo( unitInt ).content.GetValue() );
			}
		//加训练速度
		list.Add( strCodeReader.getInfo( 1910 ).content.GetValue() );
	}
	#endregion

	#region 铁匠铺.
	/// <summary>
	/// 获取产品名称.
	/// </summary>
	public static string GetSmithyProductClass(int buildLv)
	{
		// Smithy descriptions are keyed by level, capped at the record count; level 0 or below, or
		// no record, gives an empty string.
		if( buildLv > 0 )
		{
			buildLv = Mathf.Min( buildLv, smSmithyDescReader.getCount() );
			SmithyDescInfo sdi = smSmithyDescReader.getInfo( buildLv );
			if( sdi != null )
			{
				return DataReaderClassEx<TextInfo, String_BuildingInfo_Reader>.getInstance().getInfo( (int)sdi.normalDesc.GetValue() ).content.GetValue();
			}
		}
		return string.Empty;
	}
	#endregion 铁匠铺.

	#region 联盟.

	/// <summary>
	/// 获得单次捐赠需缴纳上限.
	/// </summary>
	public static byte GetSoliderDemandsLimit(int buildLv)
	{
		// Alliance records are keyed by level, capped at the record count; level 0 or below, or no
		// record, gives 0.
		if( buildLv > 0 )
		{
			buildLv = Mathf.Min( buildLv, smAllianceBuildInfoReader.getCount() );
			ConfraternityBuildInfo csi = smAllianceBuildInfoReader.getInfo( buildLv );
			if( csi != null )
			{
				return csi.contributeLimit.GetValue();
			}
		}
		return 0;
	}

	/// <summary>
	/// 获取联盟捐赠数量上限.
	/// </summary>
	public static uint GetDonationLimit(int buildingLv)
	{
		// Level 0 or below, or no record, gives 0; ComposeBuildingUpgradeUtility subtracts
		// successive values of this to show the per-level increase.
		if( buildingLv > 0 )
		{
			buildingLv = Mathf.Min( buildingLv, smDonationBuildInfoReader.getCount() );
			DonationBuildInfo dbi = smDonationBuildInfoReader.getInfo( buildingLv );
			if( dbi != null )
			{
				return dbi.maxCount.GetValue();
			}
		}
		return 0;
	}
	#endregion
}
