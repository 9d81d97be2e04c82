/*
 * Defines nested message records for level-by-level building settings. Each record writes its
 * fields to a NetMsg, reads them back in the same order, and makes a deep copy. Outer records hold
 * lists of per-level records, and the per-level records may hold lists of their own. Every list
 * travels as a one-byte count followed by its elements, so reading nests exactly the way writing
 * does. ReadFromMsg clears each list before filling it, and DeepClone walks the same structure,
 * building new objects and new lists from each field's own DeepClone result.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	/// <summary>
	/// One level of settings: fifteen scalar fields followed by a counted list of DefTowerInfoC
	/// entries. DefUnitBuildInfoC.ReadFromMsg creates one of these per entry through the
	/// parameterless constructor, then fills it.
	/// </summary>
	public class DefUnitBuildLvInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE needCastleLv = new BYTE();
		public BYTE flagLv = new BYTE();
		public DWORD campaignMaxTime = new DWORD();
		public WORD defendRegionWidth = new WORD();
		public WORD defendRegionHeight = new WORD();
		public WORD attackRegionWidth = new WORD();
		public WORD attackRegionHeight = new WORD();
		public BYTE ResType = new BYTE();
		public DWORD costResNum = new DWORD();
		public DWORD costTime = new DWORD();
		public WORD timeEveryDiamand = new WORD();
		public BYTE maxHeroNum = new BYTE();
		public WORD maxSoldierPopulation = new WORD();
		public WORD maxTowerPopulation = new WORD();
		/// <summary>
		/// Written and read after all fifteen scalars, as a one-byte count followed by that many
		/// entries.
		/// </summary>
		public List<DefTowerInfoC> defTowerInfoList = new List<DefTowerInfoC>();
		
		
		public DefUnitBuildLvInfoC(){}
		
		/// <summary>
		/// The field order here is the wire format. ReadFromMsg must read in exactly this order, so
		/// a new field has to go at the same position in both methods, and also into DeepClone.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.needCastleLv);
			msg.Write(this.flagLv);
			msg.Write(this.campaignMaxTime);
			msg.Write(this.defendRegionWidth);
			msg.Write(this.defendRegionHeight);
			msg.Write(this.attackRegionWidth);
			msg.Write(this.attackRegionHeight);
			msg.Write(this.ResType);
			msg.Write(this.costResNum);
			msg.Write(this.costTime);
			msg.Write(this.timeEveryDiamand);
			msg.Write(this.maxHeroNum);
			msg.Write(this.maxSoldierPopulation);
			msg.Write(this.maxTowerPopulation);
			// The count goes out as a single byte, so the list must hold at most 255 entries for a
			// reader to rebuild it. With two towers, the stream gets the byte 2 and then two tower
			// records.
			msg.Write((byte)this.defTowerInfoList.Count);
	        for(int i = 0; i < this.defTowerInfoList.Count; ++i)
	        {
				msg.Write(this.defTowerInfoList[i]);
	        }
		}
		/// <summary>
		/// Mirrors WriteToMsg field for field. The result is always true, so it does not signal a
		/// short or malformed message.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.needCastleLv);
			msg.Read(ref this.flagLv);
			msg.Read(ref this.campaignMaxTime);
			msg.Read(ref this.defendRegionWidth);
			msg.Read(ref this.defendRegionHeight);
			msg.Read(ref this.attackRegionWidth);
			msg.Read(ref this.attackRegionHeight);
			msg.Read(ref this.ResType);
			msg.Read(ref this.costResNum);
			msg.Read(ref this.costTime);
			msg.Read(ref this.timeEveryDiamand);
			msg.Read(ref this.maxHeroNum);
			msg.Read(ref this.maxSoldierPopulation);
			msg.Read(ref this.maxTowerPopulation);
			// Clearing first means that reading into a reused object replaces its towers instead
			// of appending to the ones already held.
			this.defTowerInfoList.Clear();
			byte defTowerInfoListSize= 0;
			// The loop bound comes from this byte. A zero leaves the list empty, and 255 is the
			// largest list a message can carry.
			msg.Read(ref defTowerInfoListSize);
	        for (int i = 0; i < defTowerInfoListSize; ++i)
	        {
				DefTowerInfoC v = new DefTowerInfoC();
				msg.Read(ref v);
				this.defTowerInfoList.Add(v);
	        }
			return true;
		}

		/// <summary>
		/// Builds a new object and assigns each field the result of that field's own DeepClone. The
		/// tower list is rebuilt entry by entry, so adding to or removing from the copy's list
		/// leaves this object's list unchanged.
		/// </summary>
		public DefUnitBuildLvInfoC DeepClone()
		{
			DefUnitBuildLvInfoC newObj = new DefUnitBuildLvInfoC();
			newObj.id = this.id.DeepClone();
			newObj.needCastleLv = this.needCastleLv.DeepClone();
			newObj.flagLv = this.flagLv.DeepClone();
			newObj.campaignMaxTime = this.campaignMaxTime.DeepClone();
			newObj.defendRegionWidth = this.defendRegionWidth.DeepClone();
			newObj.defendRegionHeight = this.defendRegionHeight.DeepClone();
			newObj.attackRegionWidth = this.attackRegionWidth.DeepClone();
			newObj.attackRegionHeight = this.attackRegionHeight.DeepClone();
			newObj.ResType = this.ResType.DeepClone();
			newObj.costResNum = this.costResNum.DeepClone();
			newObj.costTime = this.costTime.DeepClone();
			newObj.timeEveryDiamand = this.timeEveryDiamand.DeepClone();
			newObj.maxHeroNum = this.maxHeroNum.DeepClone();
			newObj.maxSoldierPopulation = this.maxSoldierPopulation.DeepClone();
			newObj.maxTowerPopulation = this.maxTowerPopulation.DeepClone();
			int defTowerInfoListCount = this.defTowerInfoList.Count;
			// The new object's list starts empty from its initializer, and clearing here
			// guarantees the copy holds only the cloned entries.
			newObj.defTowerInfoList.Clear();
			for (int i = 0; i < defTowerInfoListCount; i++)
	        {
				newObj.defTowerInfoList.Add(this.defTowerInfoList[i].DeepClone());
	        }
			return newObj;
		}
	}

	/// <summary>
	/// Top-level record: four scalar header fields followed by a counted list of level records,
	/// each carrying its own tower list.
	/// </summary>
	public class DefUnitBuildInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public DWORD mapFileID = new DWORD();
		public DWORD mapNameId = new DWORD();
		public DWORD mapDescId = new DWORD();
		public List<DefUnitBuildLvInfoC> lvInfo = new List<DefUnitBuildLvInfoC>();
		
		
		public DefUnitBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.mapFileID);
			msg.Write(this.mapNameId);
			msg.Write(this.mapDescId);
			// For two levels holding 1 and 3 towers, the stream reads: header, byte 2, level 0
			// fields, byte 1, one tower, level 1 fields, byte 3, three towers.
			msg.Write((byte)this.lvInfo.Count);
	        for(int i = 0; i < this.lvInfo.Count; ++i)
	        {
				msg.Write(this.lvInfo[i]);
	        }
		}
		/// <summary>
		/// Each level is created fresh and read in full, including its nested tower list, before
		/// the next level's bytes are consumed.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.mapFileID);
			msg.Read(ref this.mapNameId);
			msg.Read(ref this.mapDescId);
			this.lvInfo.Clear();
			byte lvInfoSize= 0;
			msg.Read(ref lvInfoSize);
	        for (int i = 0; i < lvInfoSize; ++i)
	        {
				DefUnitBuildLvInfoC v = new DefUnitBuildLvInfoC();
				msg.Read(ref v);
				this.lvInfo.Add(v);
	        }
			return true;
		}

		/// <summary>
		/// Cloning recurses through DefUnitBuildLvInfoC.DeepClone, so the nested tower lists are
		/// rebuilt as well.
		/// </summary>
		public DefUnitBuildInfoC DeepClone()
		{
			DefUnitBuildInfoC newObj = new DefUnitBuildInfoC();
			newObj.id = this.id.DeepClone();
			newObj.mapFileID = this.mapFileID.DeepClone();
			newObj.mapNameId = this.mapNameId.DeepClone();
			newObj.mapDescId = this.mapDescId.DeepClone();
			int lvInfoCount = this.lvInfo.Count;
			newObj.lvInfo.Clear();
			for (int i = 0; i < lvInfoCount; i++)
	        {
				newObj.lvInfo.Add(this.lvInfo[i].DeepClone());
	        }
			return newObj;
		}
	}

	/// <summary>
	/// Flat record of three WORD fields with no list, used as the element type of
	/// AtkUnitBuildLvInfoC.productUnitIDList.
	/// </summary>
	public class UnitIndexStructC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD RecTime = new WORD();
		public WORD StockCount = new WORD();
		
		
		/// <summary>
		/// AtkUnitBuildLvInfoC.ReadFromMsg creates each entry through this constructor before
		/// reading into it.
		/// </summary>
		public UnitIndexStructC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.RecTime);
			msg.Write(this.StockCount);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.RecTime);
			msg.Read(ref this.StockCount);
			return true;
		}

		public UnitIndexStructC DeepClone()
		{
			UnitIndexStructC newObj = new UnitIndexStructC();
			newObj.id = this.id.DeepClone();
			newObj.RecTime = this.RecTime.DeepClone();
			newObj.StockCount = this.StockCount.DeepClone();
			return newObj;
		}
	}

	/// <summary>
	/// A level record made of two scalars and a counted list of UnitIndexStructC entries.
	/// </summary>
	public class AtkUnitBuildLvInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public WORD atkUnitMaxNum = new WORD();
		public List<UnitIndexStructC> productUnitIDList = new List<UnitIndexStructC>();
		
		
		public AtkUnitBuildLvInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.atkUnitMaxNum);
			// The one-byte count limits the list to 255 entries, and the reader expects exactly
			// that many entries after it.
			msg.Write((byte)this.productUnitIDList.Count);
	        for(int i = 0; i < this.productUnitIDList.Count; ++i)
	        {
				msg.Write(this.productUnitIDList[i]);
	        }
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.atkUnitMaxNum);
			// Cleared before refilling, so reading a second message into the same object does not
			// keep the old entries.
			this.productUnitIDList.Clear();
			byte productUnitIDListSize= 0;
			msg.Read(ref productUnitIDListSize);
	        for (int i = 0; i < productUnitIDListSize; ++i)
	        {
				UnitIndexStructC v = new UnitIndexStructC();
				msg.Read(ref v);
				this.productUnitIDList.Add(v);
	        }
			return true;
		}

		public AtkUnitBuildLvInfoC DeepClone()
		{
			AtkUnitBuildLvInfoC newObj = new AtkUnitBuildLvInfoC();
			newObj.id = this.id.DeepClone();
			newObj.atkUnitMaxNum = this.atkUnitMaxNum.DeepClone();
			// Each entry is cloned separately, so the copy's list holds distinct UnitIndexStructC
			// objects.
			int productUnitIDListCount = this.productUnitIDList.Count;
			newObj.productUnitIDList.Clear();
			for (int i = 0; i < productUnitIDListCount; i++)
	        {
				newObj.productUnitIDList.Add(this.productUnitIDList[i].DeepClone());
	        }
			return newObj;
		}
	}

	/// <summary>
	/// Flat record of six scalars with no list. Write, read and clone all handle the fields in the
	/// same order.
	/// </summary>
	public class ScienceBuildUpgradeUnitInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public BYTE canUpgradeUnitLevel = new BYTE();
		public BYTE ResType = new BYTE();
		public DWORD needResNum = new DWORD();
		public WORD timeEveryDiamand = new WORD();
		public DWORD upgradeTime = new DWORD();
		
		
		public ScienceBuildUpgradeUnitInfoC(){}
		
		/// <summary>
		/// The reader depends on this order, so the position of each Write must match the matching
		/// Read below.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.canUpgradeUnitLevel);
			msg.Write(this.ResType);
			msg.Write(this.needResNum);
			msg.Write(this.timeEveryDiamand);
			msg.Write(this.upgradeTime);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.canUpgradeUnitLevel);
			msg.Read(ref this.ResType);
			msg.Read(ref this.needResNum);
			msg.Read(ref this.timeEveryDiamand);
			msg.Read(ref this.upgradeTime);
			return true;
		}

		public ScienceBuildUpgradeUnitInfoC DeepClone()
		{
			ScienceBuildUpgradeUnitInfoC newObj = new ScienceBuildUpgradeUnitInfoC();
			newObj.id = this.id.DeepClone();
			newObj.canUpgradeUnitLevel = this.canUpgradeUnitLevel.DeepClone();
			newObj.ResType = this.ResType.DeepClone();
			newObj.needResNum = this.needResNum.DeepClone();
			newObj.timeEveryDiamand = this.timeEveryDiamand.DeepClone();
			newObj.upgradeTime = this.upgradeTime.DeepClone();
			return newObj;
		}
	}

	/// <summary>
	/// Flat two-field record; the wire form is id followed by ProvideFood.
	/// </summary>
	public class HouseBuildInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD ProvideFood = new WORD();
		
		
		public HouseBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.ProvideFood);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.ProvideFood);
			return true;
		}

		public HouseBuildInfoC DeepClone()
		{
			HouseBuildInfoC newObj = new HouseBuildInfoC();
			newObj.id = this.id.DeepClone();
			newObj.ProvideFood = this.ProvideFood.DeepClone();
			return newObj;
		}
	}

	/// <summary>
	/// A level record of five scalars followed by a counted list of BYTE values.
	/// </summary>
	public class MineBuildLvInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public WORD ProducePerMin = new WORD();
		public DWORD MaxStorage = new DWORD();
		public DWORD SmallCollect = new DWORD();
		public DWORD BigCollect = new DWORD();
		public List<BYTE> ExtraSlots = new List<BYTE>();
		
		
		public MineBuildLvInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.ProducePerMin);
			msg.Write(this.MaxStorage);
			msg.Write(this.SmallCollect);
			msg.Write(this.BigCollect);
			// For three slots, the stream gets the byte 3 and then three BYTE values, all written
			// after BigCollect.
			msg.Write((byte)this.ExtraSlots.Count);
	        for(int i = 0; i < this.ExtraSlots.Count; ++i)
	        {
				msg.Write(this.ExtraSlots[i]);
	        }
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.ProducePerMin);
			msg.Read(ref this.MaxStorage);
			msg.Read(ref this.SmallCollect);
			msg.Read(ref this.BigCollect);
			this.ExtraSlots.Clear();
			byte ExtraSlotsSize= 0;
			msg.Read(ref ExtraSlotsSize);
	        for (int i = 0; i < ExtraSlotsSize; ++i)
	        {
				// A new BYTE is created on each pass, so every list position refers to its own
				// object.
				BYTE v = new BYTE();
				msg.Read(ref v);
				this.ExtraSlots.Add(v);
	        }
			return true;
		}

		/// <summary>
		/// ExtraSlots is copied value by value through each element's DeepClone, not by reusing the
		/// source list.
		/// </summary>
		public MineBuildLvInfoC DeepClone()
		{
			MineBuildLvInfoC newObj = new MineBuildLvInfoC();
			newObj.id = this.id.DeepClone();
			newObj.ProducePerMin = this.ProducePerMin.DeepClone();
			newObj.MaxStorage = this.MaxStorage.DeepClone();
			newObj.SmallCollect = this.SmallCollect.DeepClone();
			newObj.BigCollect = this.BigCollect.DeepClone();
			int ExtraSlotsCount = this.ExtraSlots.Count;
			newObj.ExtraSlots.Clear();
			for (int i = 0; i < ExtraSlotsCount; i++)
	        {
				newObj.ExtraSlots.Add(this.ExtraSlots[i].DeepClone());
	        }
			return newObj;
		}
	}

	/// <summary>
	/// Holds an id and a counted list of MineBuildLvInfoC levels, each of which carries its own
	/// slot list.
	/// </summary>
	public class MineBuildInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public List<MineBuildLvInfoC> MineBuildLvInfo = new List<MineBuildLvInfoC>();
		
		
		public MineBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write((byte)this.MineBuildLvInfo.Count);
	        for(int i = 0; i < this.MineBuildLvInfo.Count; ++i)
	        {
				msg.Write(this.MineBuildLvInfo[i]);
	        }
		}
		/// <summary>
		/// Each level is read in full, including its slot list, before the next level starts,
		/// matching the write order.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			this.MineBuildLvInfo.Clear();
			byte MineBuildLvInfoSize= 0;
			msg.Read(ref MineBuildLvInfoSize);
	        for (int i = 0; i < MineBuildLvInfoSize; ++i)
	        {
				MineBuildLvInfoC v = new MineBuildLvInfoC();
				msg.Read(ref v);
				this.MineBuildLvInfo.Add(v);
	        }
			return true;
		}

		/// <summary>
		/// Cloning recurses through MineBuildLvInfoC.DeepClone, so the nested slot lists are
		/// rebuilt too.
		/// </summary>
		public MineBuildInfoC DeepClone()
		{
			MineBuildInfoC newObj = new MineBuildInfoC();
			newObj.id = this.id.DeepClone();
			int MineBuildLvInfoCount = this.MineBuildLvInfo.Count;
			newObj.MineBuildLvInfo.Clear();
			for (int i = 0; i < MineBuildLvInfoCount; i++)
	        {
				newObj.MineBuildLvInfo.Add(this.MineBuildLvInfo[i].DeepClone());
	        }
			return newObj;
		}
	}

	/// <summary>
	/// Flat level record: id followed by MaxStorage.
	/// </summary>
	public class StorageBuildLvInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public DWORD MaxStorage = new DWORD();
		
		
		public StorageBuildLvInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.MaxStorage);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.MaxStorage);
			return true;
		}

		public StorageBuildLvInfoC DeepClone()
		{
			StorageBuildLvInfoC newObj = new StorageBuildLvInfoC();
			newObj.id = this.id.DeepClone();
			newObj.MaxStorage = this.MaxStorage.DeepClone();
			return newObj;
		}
	}

	/// <summary>
	/// Holds an id and a counted list of StorageBuildLvInfoC levels, limited by the one-byte count
	/// to 255.
	/// </summary>
	public class StorageBuildInfoC : ProtocolBase
	{
		public WORD id = new WORD();
		public List<StorageBuildLvInfoC> StorageBuildLvInfo = new List<StorageBuildLvInfoC>();
		
		
		public StorageBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write((byte)this.StorageBuildLvInfo.Count);
	        for(int i = 0; i < this.StorageBuildLvInfo.Count; ++i)
	        {
				msg.Write(this.StorageBuildLvInfo[i]);
	        }
		}
		/// <summary>
		/// Clears and refills the level list. A count of zero leaves it empty.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			this.StorageBuildLvInfo.Clear();
			byte StorageBuildLvInfoSize= 0;
			msg.Read(ref StorageBuildLvInfoSize);
	        for (int i = 0; i < StorageBuildLvInfoSize; ++i)
	        {
				StorageBuildLvInfoC v = new StorageBuildLvInfoC();
				msg.Read(ref v);
				this.StorageBuildLvInfo.Add(v);
	        }
			return true;
		}

		/// <summary>
		/// Each level is cloned into a new list, so changes to the copy's list do not reach this
		/// object's list.
		/// </summary>
		public StorageBuildInfoC DeepClone()
		{
			StorageBuildInfoC newObj = new StorageBuildInfoC();
			newObj.id = this.id.DeepClone();
			int StorageBuildLvInfoCount = this.StorageBuildLvInfo.Count;
			newObj.StorageBuildLvInfo.Clear();
			for (int i = 0; i < StorageBuildLvInfoCount; i++)
	        {
				newObj.StorageBuildLvInfo.Add(this.StorageBuildLvInfo[i].DeepClone());
	        }
			return newObj;
		}
	}
}
