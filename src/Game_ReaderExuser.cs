/*
 * Each reader subclass binds one record type to a config file path under /Config and keys that
 * type's records by their id value. Records are decoded by the base class the first time the
 * subclass's getInstance is called. CellarTabInfo_Reader adds lookups over the item lists of
 * cellar tab records, caching sorted id lists in instance fields.
 */
using inch.dramevo;
using System;
using System.Collections.Generic;
/// <summary>
/// Each getKey here returns the record's id value. Two records with the same id would make loading
/// fail on the duplicate Hashtable key.
/// </summary>
public class SmithyDescInfo_Reader : DataReaderClassEx<SmithyDescInfo, SmithyDescInfo_Reader>
{
	protected override int getKey(SmithyDescInfo info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/SmithyDescInfo.dat";
	}
}
public class SmithyBuildingInfo_Reader : DataReaderClassEx<SmithyBuildingInfo, SmithyBuildingInfo_Reader>
{
	protected override int getKey(SmithyBuildingInfo info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/SmithyBuildingInfo.dat";
	}
	/// <summary>
	/// id must be a loaded key, because a missing key yields no record to read requiredLv from.
	/// </summary>
	public int GetRequiredLv(int id)
	{
		SmithyBuildingInfo info = this.getInfo(id);
		return (int)info.requiredLv.GetValue();
	}
}
public class BuildingLvInfoC_Reader : DataReaderClassEx<BuildingLvInfoC, BuildingLvInfoC_Reader>
{
	protected override int getKey(BuildingLvInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/BuildingLvInfoC.dat";
	}
}
/// <summary>
/// Here the id value is cast to int before use as the key, as in several other readers below.
/// </summary>
public class BuildingInfoC_Reader : DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>
{
	protected override int getKey(BuildingInfoC info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/BuildingInfoC.dat";
	}
}
public class DefTowerInfoC_Reader : DataReaderClassEx<DefTowerInfoC, DefTowerInfoC_Reader>
{
	protected override int getKey(DefTowerInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/DefTowerInfoC.dat";
	}
}
public class DefUnitBuildLvInfoC_Reader : DataReaderClassEx<DefUnitBuildLvInfoC, DefUnitBuildLvInfoC_Reader>
{
	protected override int getKey(DefUnitBuildLvInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/DefUnitBuildLvInfoC.dat";
	}
}
public class DefUnitBuildInfoC_Reader : DataReaderClassEx<DefUnitBuildInfoC, DefUnitBuildInfoC_Reader>
{
	protected override int getKey(DefUnitBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/DefUnitBuildInfoC.dat";
	}
}
public class UnitIndexStructC_Reader : DataReaderClassEx<UnitIndexStructC, UnitIndexStructC_Reader>
{
	protected override int getKey(UnitIndexStructC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/UnitIndexStructC.dat";
	}
}
public class AtkUnitBuildLvInfoC_Reader : DataReaderClassEx<AtkUnitBuildLvInfoC, AtkUnitBuildLvInfoC_Reader>
{
	protected override int getKey(AtkUnitBuildLvInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/AtkUnitBuildLvInfoC.dat";
	}
}
public class AtkUnitBuildInfoC_Reader : DataReaderClassEx<AtkUnitBuildInfoC, AtkUnitBuildInfoC_Reader>
{
	protected override int getKey(AtkUnitBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/AtkUnitBuildInfoC.dat";
	}
}
public class ScienceBuildUpgradeUnitInfoC_Reader : DataReaderClassEx<ScienceBuildUpgradeUnitInfoC, ScienceBuildUpgradeUnitInfoC_Reader>
{
	protected override int getKey(ScienceBuildUpgradeUnitInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/ScienceBuildUpgradeUnitInfoC.dat";
	}
}
public class ScienceBuildInfoC_Reader : DataReaderClassEx<ScienceBuildInfoC, ScienceBuildInfoC_Reader>
{
	protected override int getKey(ScienceBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/ScienceBuildInfoC.dat";
	}
}
/// <summary>
/// The record type and file name are spelled SienceCostInfo, while the reader class is
/// ScienceCostInfo_Reader. These spellings must stay in step with the record type and data file as
/// they are.
/// </summary>
public class ScienceCostInfo_Reader : DataReaderClassEx<SienceCostInfo, ScienceCostInfo_Reader>
{
	protected override int getKey(SienceCostInfo info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/SienceCostInfo.dat";
	}
}
public class SkillCostInfo_Reader : DataReaderClassEx<SkillCostInfo, SkillCostInfo_Reader>
{
	protected override int getKey(SkillCostInfo info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/SkillCostInfo.dat";
	}
}
public class HouseBuildInfoC_Reader : DataReaderClassEx<HouseBuildInfoC, HouseBuildInfoC_Reader>
{
	protected override int getKey(HouseBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/HouseBuildInfoC.dat";
	}
}
public class MineBuildInfoC_Reader : DataReaderClassEx<MineBuildInfoC, MineBuildInfoC_Reader>
{
	protected override int getKey(MineBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/MineBuildInfoC.dat";
	}
}
public class StorageBuildInfoC_Reader : DataReaderClassEx<StorageBuildInfoC, StorageBuildInfoC_Reader>
{
	protected override int getKey(StorageBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/StorageBuildInfoC.dat";
	}
}
public class StrongRoomBuildInfo_Reader : DataReaderClassEx<StrongRoomBuildInfo, StrongRoomBuildInfo_Reader>
{
	protected override int getKey(StrongRoomBuildInfo info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/StrongRoomBuildInfo.dat";
	}
}
public class AirshipBuildInfoC_Reader : DataReaderClassEx<AirshipBuildInfoC, AirshipBuildInfoC_Reader>
{
	protected override int getKey(AirshipBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/AirshipBuildInfoC.dat";
	}
}
public class GamblingBuildInfoC_Reader : DataReaderClassEx<GamblingBuildInfoC, GamblingBuildInfoC_Reader>
{
	protected override int getKey(GamblingBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/GamblingBuildInfoC.dat";
	}
}
public class BuildNumberInfoC_Reader : DataReaderClassEx<BuildNumberInfoC, BuildNumberInfoC_Reader>
{
	protected override int getKey(BuildNumberInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/BuildNumberInfoC.dat";
	}
}
public class BlackMarketBuildInfoC_Reader : DataReaderClassEx<BlackMarketBuildInfoC, BlackMarketBuildInfoC_Reader>
{
	protected override int getKey(BlackMarketBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/BlackMarketBuildInfoC.dat";
	}
}
public class ColonizeInfos_Reader : DataReaderClassEx<ColonizeInfos, ColonizeInfos_Reader>
{
	protected override int getKey(ColonizeInfos info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/ColonizeInfos.dat";
	}
}
public class ConfraternityBuildInfo_Reader : DataReaderClassEx<ConfraternityBuildInfo, ConfraternityBuildInfo_Reader>
{
	protected override int getKey(ConfraternityBuildInfo info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/ConfraternityBuildInfo.dat";
	}
}
public class AlBuildingInfoC_Reader : DataReaderClassEx<AlBuildingInfoC, AlBuildingInfoC_Reader>
{
	protected override int getKey(AlBuildingInfoC info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/AlBuildingInfoC.dat";
	}
}
public class AllianceScienceBuildInfoC_Reader : DataReaderClassEx<AllianceScienceBuildInfoC, AllianceScienceBuildInfoC_Reader>
{
	protected override int getKey(AllianceScienceBuildInfoC info)
	{
		return info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/AllianceScienceBuildInfoC.dat";
	}
}
public class WineSellInfo_Reader : DataReaderClassEx<WineSellInfo, WineSellInfo_Reader>
{
	protected override int getKey(WineSellInfo info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/WineSellInfo.dat";
	}
}
/// <summary>
/// These lists cache the sorted item ids of cellar tabs 0, 1 and 2. The list for tab 0 is shared by
/// GetHeroStoneIdList and by GetCellarItemIdListByType(0).
/// </summary>
public class CellarTabInfo_Reader : DataReaderClassEx<CellarTabInfo, CellarTabInfo_Reader>
{
	private List<int> mHeroStoneList = new List<int>();
	private List<int> mUnitStoneList = new List<int>();
	private List<int> mUnitSkillStoneList = new List<int>();
	protected override int getKey(CellarTabInfo info)
	{
		return (int)info.id.GetValue();
	}
	public override string getLoadFileName()
	{
		return "/Config/CellarTabInfo.dat";
	}
	public int[] GetHeroStoneIdList()
	{
		// The cache counts as filled only when it is non-empty. If tab 0 has no items, the record
		// is read again on every call.
		if (this.mHeroStoneList != null && this.mHeroStoneList.Count > 0)
		{
			return this.mHeroStoneList.ToArray();
		}
		// Hero stones are the items of the tab record keyed 0.
		CellarTabInfo info = this.getInfo(0);
		using (List<DWORD>.Enumerator enumerator = info.itemList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				DWORD current = enumerator.Current;
				this.mHeroStoneList.Add((int)current.GetValue());
			}
		}
		// Sorting makes the returned order independent of the order in the file. Each call returns
		// a new array, so callers cannot alter the cache.
		this.mHeroStoneList.Sort();
		return this.mHeroStoneList.ToArray();
	}
	/// <summary>
	/// Uses a linear scan of the cached sorted ids, filling the cache on first use.
	/// </summary>
	public bool IsHeroStoneType(int itemID)
	{
		int[] heroStoneIdList = this.GetHeroStoneIdList();
		int[] array = heroStoneIdList;
		for (int i = 0; i < array.Length; i++)
		{
			int id = array[i];
			if (id == itemID)
			{
				return true;
			}
		}
		return false;
	}
	public int[] GetCellarItemIdListByType(int type)
	{
		List<int> list = new List<int>();
		// Types 0, 1 and 2 select a cached list. For any other type, a fresh list is filled from
		// the record keyed by that type on every call and is not kept.
		switch (type)
		{
		case 0:
			list = this.mHeroStoneList;
			break;
		case 1:
			list = this.mUnitStoneList;
			break;
		case 2:
			list = this.mUnitSkillStoneList;
			break;
		}
		if (list != null && list.Count > 0)
		{
			return list.ToArray();
		}
		// The type doubles as the record key, so type 1 reads the CellarTabInfo whose id is 1.
		CellarTabInfo info = this.getInfo(type);
		using (List<DWORD>.Enumerator enumerator = info.itemList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				DWORD current = enumerator.Current;
				list.Add((int)current.GetValue());
			}
		}
		// Sorting happens in place, so the cached list stays sorted for later calls.
		list.Sort();
		return list.ToArray();
	}
	/// <summary>
	/// Returns true only if itemID appears in the sorted id list for that tab type. For example,
	/// CheckIsCellarItem(0, id) gives the same answer as IsHeroStoneType(id).
	/// </summary>
	public bool CheckIsCellarItem(int type, int itemID)
	{
		int[] cellarItemIdListByType = this.GetCellarItemIdListByType(type);
		int[] array = cellarItemIdListByType;
		for (int i = 0; i < array.Length; i++)
		{
			int id = array[i];
			if (id == itemID)
			{
				return true;
			}
		}
		return false;
	}
}
