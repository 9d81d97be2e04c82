/*
 * Defines record types for resource tables. Each one is written to and read back from a NetMsg in
 * a fixed field order, and can be copied with DeepClone. Every class derives from ProtocolBase and
 * overrides WriteToMsg and ReadFromMsg as a pair. The stream carries no field tags, so the read
 * sequence must mirror the write sequence exactly. List fields go on the wire as a one-byte count
 * followed by each element's own serialization. ScienceBuildInfoC nests ScienceBuildLvInfoC, which
 * nests ScienceBuildUpgradeUnitInfoC, so the two levels recurse through the same pattern.
 */
using UnityEngine; 
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace inch.dramevo 
{	//resource_property.txt
	/// <summary>
	/// Flat record of twenty-six fields. The declared wrapper type of each field (DWORD, WORD,
	/// BYTE, CompCondition) decides how it is written, so changing a type alters the layout for
	/// every reader of this record.
	/// </summary>
	public class InstanceBaseInfoC : ProtocolBase 
	{
		/// <summary>
		/// Every field starts with a new wrapper instance, so WriteToMsg and DeepClone can call
		/// into a field before any ReadFromMsg has run.
		/// </summary>
		public DWORD id = new DWORD();
		public WORD InstanceNameID = new WORD();
		public WORD DescID = new WORD();
		public BYTE InstanceType = new BYTE();
		public BYTE InstanceChallengeType = new BYTE();
		public DWORD EliteID = new DWORD();
		public WORD Time = new WORD();
		public BYTE IsUseTime = new BYTE();
		public WORD BuffID = new WORD();
		public BYTE BuffLv = new BYTE();
		public WORD defendRegionWidth = new WORD();
		public WORD defendRegionHeight = new WORD();
		public WORD attackRegionWidth = new WORD();
		public WORD attackRegionHeight = new WORD();
		public WORD iconID = new WORD();
		public BYTE MaxUnitNum = new BYTE();
		public WORD PreInstanceID = new WORD();
		public BYTE NeedCastleLv = new BYTE();
		public BYTE MaxEnterNum = new BYTE();
		public BYTE EnterNumResetType = new BYTE();
		public DWORD EnterNumResetTime = new DWORD();
		public WORD mapID = new WORD();
		public BYTE staminaConsumption = new BYTE();
		/// <summary>
		/// Composite value serialized in place, between staminaConsumption and FixRewardID, by its
		/// own WriteToMsg and ReadFromMsg logic.
		/// </summary>
		public CompCondition CompleteCondition = new CompCondition();
		public WORD FixRewardID = new WORD();
		public WORD RandomRewardID = new WORD();
		public InstanceBaseInfoC(){}
		
		/// <summary>
		/// Writes the fields in declaration order, one call per field. Inserting, removing or
		/// reordering a line here needs the same change in ReadFromMsg, or every later field is
		/// read from the wrong position.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(this.id);
			msg.Write<WORD>(this.InstanceNameID);
			msg.Write<WORD>(this.DescID);
			msg.Write<BYTE>(this.InstanceType);
			msg.Write<BYTE>(this.InstanceChallengeType);
			msg.Write<DWORD>(this.EliteID);
			msg.Write<WORD>(this.Time);
			msg.Write<BYTE>(this.IsUseTime);
			msg.Write<WORD>(this.BuffID);
			msg.Write<BYTE>(this.BuffLv);
			msg.Write<WORD>(this.defendRegionWidth);
			msg.Write<WORD>(this.defendRegionHeight);
			msg.Write<WORD>(this.attackRegionWidth);
			msg.Write<WORD>(this.attackRegionHeight);
			msg.Write<WORD>(this.iconID);
			msg.Write<BYTE>(this.MaxUnitNum);
			msg.Write<WORD>(this.PreInstanceID);
			msg.Write<BYTE>(this.NeedCastleLv);
			msg.Write<BYTE>(this.MaxEnterNum);
			msg.Write<BYTE>(this.EnterNumResetType);
			msg.Write<DWORD>(this.EnterNumResetTime);
			msg.Write<WORD>(this.mapID);
			msg.Write<BYTE>(this.staminaConsumption);
			msg.Write<CompCondition>(this.CompleteCondition);
			msg.Write<WORD>(this.FixRewardID);
			msg.Write<WORD>(this.RandomRewardID);
		}
		
		/// <summary>
		/// Reads the fields back in the same order WriteToMsg wrote them. It returns true in every
		/// case; the results of the individual Read calls are not inspected here.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref this.id);
			msg.Read<WORD>(ref this.InstanceNameID);
			msg.Read<WORD>(ref this.DescID);
			msg.Read<BYTE>(ref this.InstanceType);
			msg.Read<BYTE>(ref this.InstanceChallengeType);
			msg.Read<DWORD>(ref this.EliteID);
			msg.Read<WORD>(ref this.Time);
			msg.Read<BYTE>(ref this.IsUseTime);
			msg.Read<WORD>(ref this.BuffID);
			msg.Read<BYTE>(ref this.BuffLv);
			msg.Read<WORD>(ref this.defendRegionWidth);
			msg.Read<WORD>(ref this.defendRegionHeight);
			msg.Read<WORD>(ref this.attackRegionWidth);
			msg.Read<WORD>(ref this.attackRegionHeight);
			msg.Read<WORD>(ref this.iconID);
			msg.Read<BYTE>(ref this.MaxUnitNum);
			msg.Read<WORD>(ref this.PreInstanceID);
			msg.Read<BYTE>(ref this.NeedCastleLv);
			msg.Read<BYTE>(ref this.MaxEnterNum);
			msg.Read<BYTE>(ref this.EnterNumResetType);
			msg.Read<DWORD>(ref this.EnterNumResetTime);
			msg.Read<WORD>(ref this.mapID);
			msg.Read<BYTE>(ref this.staminaConsumption);
			msg.Read<CompCondition>(ref this.CompleteCondition);
			msg.Read<WORD>(ref this.FixRewardID);
			msg.Read<WORD>(ref this.RandomRewardID);
			return true;
		}
		
		/// <summary>
		/// Builds a new instance with an object initializer, taking each field from that field's
		/// own DeepClone, so the copy's wrappers are produced per field rather than assigned from
		/// this object.
		/// </summary>
		public InstanceBaseInfoC DeepClone()
		{
			return new InstanceBaseInfoC 
			{
				id = this.id.DeepClone(),
				InstanceNameID = this.InstanceNameID.DeepClone(),
				DescID = this.DescID.DeepClone(),
				InstanceType = this.InstanceType.DeepClone(),
				InstanceChallengeType = this.InstanceChallengeType.DeepClone(),
				EliteID = this.EliteID.DeepClone(),
				Time = this.Time.DeepClone(),
				IsUseTime = this.IsUseTime.DeepClone(),
				BuffID = this.BuffID.DeepClone(),
				BuffLv = this.BuffLv.DeepClone(),
				defendRegionWidth = this.defendRegionWidth.DeepClone(),
				defendRegionHeight = this.defendRegionHeight.DeepClone(),
				attackRegionWidth = this.attackRegionWidth.DeepClone(),
				attackRegionHeight = this.attackRegionHeight.DeepClone(),
				iconID = this.iconID.DeepClone(),
				MaxUnitNum = this.MaxUnitNum.DeepClone(),
				PreInstanceID = this.PreInstanceID.DeepClone(),
				NeedCastleLv = this.NeedCastleLv.DeepClone(),
				MaxEnterNum = this.MaxEnterNum.DeepClone(),
				EnterNumResetType = this.EnterNumResetType.DeepClone(),
				EnterNumResetTime = this.EnterNumResetTime.DeepClone(),
				mapID = this.mapID.DeepClone(),
				staminaConsumption = this.staminaConsumption.DeepClone(),
				CompleteCondition = this.CompleteCondition.DeepClone(),
				FixRewardID = this.FixRewardID.DeepClone(),
				RandomRewardID = this.RandomRewardID.DeepClone(),
			};
		}
	}
	
	
	//资源表_公共.txt
	//global.txt
	public class GlobalInfo : ProtocolBase 
	{
		/// <summary>
		/// Numeric key followed by two ProtoString values, serialized in that order.
		/// </summary>
		public DWORD id = new DWORD();
		public ProtoString Name = new ProtoString();
		public ProtoString Value = new ProtoString();
		public GlobalInfo(){}
		
		/// <summary>
		/// Order on the wire is id, Name, Value, and ReadFromMsg follows the same order.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(this.id);
			msg.Write<ProtoString>(this.Name);
			msg.Write<ProtoString>(this.Value);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref this.id);
			msg.Read<ProtoString>(ref this.Name);
			msg.Read<ProtoString>(ref this.Value);
			return true;
		}
		
		public GlobalInfo DeepClone()
		{
			return new GlobalInfo 
			{
				id = this.id.DeepClone(),
				Name = this.Name.DeepClone(),
				Value = this.Value.DeepClone(),
			};
		}
	}
	
	
	//GlobalDict.txt
	public class FixedDictInfo_c : ProtocolBase 
	{
		/// <summary>
		/// The md5Str value is carried as a plain string exactly as received; no hashing or
		/// checking happens in this class.
		/// </summary>
		public DWORD id = new DWORD();
		public ProtoString file = new ProtoString();
		public ProtoString md5Str = new ProtoString();
		public FixedDictInfo_c(){}
		
		/// <summary>
		/// Writes id, file, md5Str in that order; the reader below expects the same sequence.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(this.id);
			msg.Write<ProtoString>(this.file);
			msg.Write<ProtoString>(this.md5Str);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref this.id);
			msg.Read<ProtoString>(ref this.file);
			msg.Read<ProtoString>(ref this.md5Str);
			return true;
		}
		
		public FixedDictInfo_c DeepClone()
		{
			return new FixedDictInfo_c 
			{
				id = this.id.DeepClone(),
				file = this.file.DeepClone(),
				md5Str = this.md5Str.DeepClone(),
			};
		}
	}
	
	
	//currency.txt
	public class CurrencyInfo : ProtocolBase 
	{
		/// <summary>
		/// All four fields are WORD wrappers, so each entry is four WORD writes in declaration
		/// order.
		/// </summary>
		public WORD id = new WORD();
		public WORD nameID = new WORD();
		public WORD iconID = new WORD();
		public WORD descID = new WORD();
		public CurrencyInfo(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
			msg.Write<WORD>(this.nameID);
			msg.Write<WORD>(this.iconID);
			msg.Write<WORD>(this.descID);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			msg.Read<WORD>(ref this.nameID);
			msg.Read<WORD>(ref this.iconID);
			msg.Read<WORD>(ref this.descID);
			return true;
		}
		
		public CurrencyInfo DeepClone()
		{
			return new CurrencyInfo 
			{
				id = this.id.DeepClone(),
				nameID = this.nameID.DeepClone(),
				iconID = this.iconID.DeepClone(),
				descID = this.descID.DeepClone(),
			};
		}
	}
	
	
	//matchConsume.txt
	public class MatchConsumeInfoC : ProtocolBase 
	{
		/// <summary>
		/// Mixes widths: id and resType are BYTE while resID and resNum are DWORD, so the field
		/// types here fix the layout the reader must expect.
		/// </summary>
		public BYTE id = new BYTE();
		public BYTE resType = new BYTE();
		public DWORD resID = new DWORD();
		public DWORD resNum = new DWORD();
		public MatchConsumeInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.id);
			msg.Write<BYTE>(this.resType);
			msg.Write<DWORD>(this.resID);
			msg.Write<DWORD>(this.resNum);
		}
		
		/// <summary>
		/// Reads the two BYTE fields first, then the two DWORD fields, matching WriteToMsg.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref this.id);
			msg.Read<BYTE>(ref this.resType);
			msg.Read<DWORD>(ref this.resID);
			msg.Read<DWORD>(ref this.resNum);
			return true;
		}
		
		public MatchConsumeInfoC DeepClone()
		{
			return new MatchConsumeInfoC 
			{
				id = this.id.DeepClone(),
				resType = this.resType.DeepClone(),
				resID = this.resID.DeepClone(),
				resNum = this.resNum.DeepClone(),
			};
		}
	}
	
	
	//resource_forbiddenString.txt
	public class ForbiddenStringInfoC : ProtocolBase 
	{
		/// <summary>
		/// Pairs a WORD key with one ProtoString value.
		/// </summary>
		public WORD id = new WORD();
		public ProtoString value = new ProtoString();
		public ForbiddenStringInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
			msg.Write<ProtoString>(this.value);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			msg.Read<ProtoString>(ref this.value);
			return true;
		}
		
		public ForbiddenStringInfoC DeepClone()
		{
			return new ForbiddenStringInfoC 
			{
				id = this.id.DeepClone(),
				value = this.value.DeepClone(),
			};
		}
	}
	
	//防御塔资源表
	//defTower.txt
	public class DefTowerInfoC : ProtocolBase 
	{
		/// <summary>
		/// Single-field record, so its serialized form is just the WORD id.
		/// </summary>
		public WORD id = new WORD();
		public DefTowerInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			return true;
		}
		
		public DefTowerInfoC DeepClone()
		{
			return new DefTowerInfoC 
			{
				id = this.id.DeepClone(),
			};
		}
	}
	
	
	//攻击单位敬献资源表
	//atkUnitBuild.txt
	public class AtkUnitBuildInfoC : ProtocolBase 
	{
		public WORD id = new WORD();
		/// <summary>
		/// List of nested level entries. It goes on the wire as a one-byte count followed by each
		/// element's own serialization.
		/// </summary>
		public List<AtkUnitBuildLvInfoC> atkUnitBuildLvInfo = new List<AtkUnitBuildLvInfoC>();
		public AtkUnitBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
			// The count is cast to byte, so the format holds at most 255 entries. The cast keeps
			// only the low eight bits, so 300 would be written as 44 while the loop still writes
			// 300 elements.
			msg.Write((byte) this.atkUnitBuildLvInfo.Count);
			for (int i = 0; i < this.atkUnitBuildLvInfo.Count; ++i)
			{
				msg.Write<AtkUnitBuildLvInfoC>(this.atkUnitBuildLvInfo[i]);
			}
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			// Clearing first means reading into a reused object replaces the old entries instead
			// of appending to them.
			this.atkUnitBuildLvInfo.Clear();
			byte atkUnitBuildLvInfoLength = 0;
			// Untyped Read of the raw byte that WriteToMsg wrote as the count. An empty list reads
			// as 0 and the loop body never runs.
			msg.Read(ref atkUnitBuildLvInfoLength);
			for (int m = 0; m < atkUnitBuildLvInfoLength; ++m)
			{
				// A fresh element is allocated for each iteration, so entries in the list do not
				// share one instance.
				AtkUnitBuildLvInfoC atkUnitBuildLvInfoObj = new AtkUnitBuildLvInfoC();
				msg.Read<AtkUnitBuildLvInfoC>(ref atkUnitBuildLvInfoObj);
				this.atkUnitBuildLvInfo.Add(atkUnitBuildLvInfoObj);
			}
			return true;
		}
		
		public AtkUnitBuildInfoC DeepClone()
		{
			// Builds a new object and fills its list with per-element DeepClone copies, so the
			// copy's list and its entries are separate objects from the source's.
			AtkUnitBuildInfoC atkUnitBuildInfoObj = new AtkUnitBuildInfoC();
			atkUnitBuildInfoObj.id = id.DeepClone();
			int atkUnitBuildLvInfoLength = this.atkUnitBuildLvInfo.Count;
			atkUnitBuildInfoObj.atkUnitBuildLvInfo.Clear();
			for (int m = 0; m < atkUnitBuildLvInfoLength; ++m)
			{
				atkUnitBuildInfoObj.atkUnitBuildLvInfo.Add(this.atkUnitBuildLvInfo[m].DeepClone());
			}
			return atkUnitBuildInfoObj;
		}
	}
	
	
	//科技建筑等级_升级_可造兵
	//scienceBuildLv.txt
	public class ScienceBuildLvInfoC : ProtocolBase 
	{
		/// <summary>
		/// Middle level of the science-building tree: a BYTE id plus its own list of upgrade-unit
		/// entries. It is serialized both standalone and as an element inside ScienceBuildInfoC.
		/// </summary>
		public BYTE id = new BYTE();
		public List<ScienceBuildUpgradeUnitInfoC> UpgradeUnitInfo = new List<ScienceBuildUpgradeUnitInfoC>();
		public ScienceBuildLvInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.id);
			// Same one-byte count prefix as the other lists, so no more than 255 upgrade entries
			// fit per level.
			msg.Write((byte) this.UpgradeUnitInfo.Count);
			for (int i = 0; i < this.UpgradeUnitInfo.Count; ++i)
			{
				msg.Write<ScienceBuildUpgradeUnitInfoC>(this.UpgradeUnitInfo[i]);
			}
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref this.id);
			// Emptied before refilling, so a reused instance holds only what this read produced.
			this.UpgradeUnitInfo.Clear();
			byte UpgradeUnitInfoLength = 0;
			// Reads the byte-sized element count that precedes the upgrade entries.
			msg.Read(ref UpgradeUnitInfoLength);
			for (int m = 0; m < UpgradeUnitInfoLength; ++m)
			{
				ScienceBuildUpgradeUnitInfoC UpgradeUnitInfoObj = new ScienceBuildUpgradeUnitInfoC();
				msg.Read<ScienceBuildUpgradeUnitInfoC>(ref UpgradeUnitInfoObj);
				this.UpgradeUnitInfo.Add(UpgradeUnitInfoObj);
			}
			return true;
		}
		
		public ScienceBuildLvInfoC DeepClone()
		{
			// The local named UpgradeUnitInfoObj holds the whole cloned level, not a single
			// upgrade entry.
			ScienceBuildLvInfoC UpgradeUnitInfoObj = new ScienceBuildLvInfoC();
			UpgradeUnitInfoObj.id = id.DeepClone();
			int UpgradeUnitInfoLength = this.UpgradeUnitInfo.Count;
			UpgradeUnitInfoObj.UpgradeUnitInfo.Clear();
			for (int m = 0; m < UpgradeUnitInfoLength; ++m)
			{
				UpgradeUnitInfoObj.UpgradeUnitInfo.Add(this.UpgradeUnitInfo[m].DeepClone());
			}
			return UpgradeUnitInfoObj;
		}
	}
	
	
	//科技建筑资源表
	//scienceBuild.txt
	public class ScienceBuildInfoC : ProtocolBase 
	{
		public WORD id = new WORD();
		/// <summary>
		/// Top of a two-level tree. On the wire it is the WORD id, a count byte n, then n level
		/// records, each one a BYTE id, its own count byte k, and k upgrade entries.
		/// </summary>
		public List<ScienceBuildLvInfoC> scienceBuildLvInfo = new List<ScienceBuildLvInfoC>();
		public ScienceBuildInfoC(){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
			// Each level record written here emits its own nested count and entries, so one write
			// call produces the whole subtree.
			msg.Write((byte) this.scienceBuildLvInfo.Count);
			for (int i = 0; i < this.scienceBuildLvInfo.Count; ++i)
			{
				msg.Write<ScienceBuildLvInfoC>(this.scienceBuildLvInfo[i]);
			}
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			this.scienceBuildLvInfo.Clear();
			byte scienceBuildLvInfoLength = 0;
			// The outer count is read before any level record. Each level's inner count is then
			// read inside that level's own ReadFromMsg.
			msg.Read(ref scienceBuildLvInfoLength);
			for (int m = 0; m < scienceBuildLvInfoLength; ++m)
			{
				// A new ScienceBuildLvInfoC is created for each level, so its inner list begins
				// empty before the nested read fills it.
				ScienceBuildLvInfoC scienceBuildLvInfoObj = new ScienceBuildLvInfoC();
				msg.Read<ScienceBuildLvInfoC>(ref scienceBuildLvInfoObj);
				this.scienceBuildLvInfo.Add(scienceBuildLvInfoObj);
			}
			return true;
		}
		
		public ScienceBuildInfoC DeepClone()
		{
			// Clones recursively: each level's DeepClone in turn clones its upgrade entries, so
			// the whole tree is copied.
			ScienceBuildInfoC scienceBuildLvInfoObj = new ScienceBuildInfoC();
			scienceBuildLvInfoObj.id = id.DeepClone();
			int scienceBuildLvInfoLength = this.scienceBuildLvInfo.Count;
			scienceBuildLvInfoObj.scienceBuildLvInfo.Clear();
			for (int m = 0; m < scienceBuildLvInfoLength; ++m)
			{
				scienceBuildLvInfoObj.scienceBuildLvInfo.Add(this.scienceBuildLvInfo[m].DeepClone());
			}
			return scienceBuildLvInfoObj;
		}
	}
}
