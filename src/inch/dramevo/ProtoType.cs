/*
 * Defines network payload classes that each write their fields to a NetMsg in a fixed sequence,
 * read them back in that same sequence, and build deep copies. VersusOpponentData bundles five
 * sub-payloads and hands each one to the message in turn. DefenderDefendData holds a list of
 * DefendUnitData, which in turn holds a list of UnitDefendInfo, and each list is sent after a
 * one-byte count. Because WriteToMsg, ReadFromMsg and DeepClone each list every field separately,
 * adding or reordering a field means changing all three.
 */
using System;
using System.Collections.Generic;


namespace inch.dramevo
{
	public class DefenderExtraData : ProtocolBase
	{
		public BYTE	landNum	=	new BYTE();
		public DWORD	res1NumForSnatch	=	new DWORD();
		public DWORD	res2NumForSnatch	=	new DWORD();
		public WORD	sumPopulation	=	new WORD();
		public BYTE	heroNum	=	new BYTE();
		public BYTE	gamblingHouseLevel	=	new BYTE();
		public time_t	shieldTime	=	new time_t();
		public time_t	scoreUpdateTime	=	new time_t();
		public DWORD	winScore	=	new DWORD();
		public DWORD	loseScore	=	new DWORD();
		public DefenderExtraData(){}

		/// <summary>
		/// Fields go out in declaration order, and ReadFromMsg consumes them in exactly this order,
		/// so the two methods must stay in step.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(this.landNum);
			msg.Write<DWORD>(this.res1NumForSnatch);
			msg.Write<DWORD>(this.res2NumForSnatch);
			msg.Write<WORD>(this.sumPopulation);
			msg.Write<BYTE>(this.heroNum);
			msg.Write<BYTE>(this.gamblingHouseLevel);
			msg.Write<time_t>(this.shieldTime);
			msg.Write<time_t>(this.scoreUpdateTime);
			msg.Write<DWORD>(this.winScore);
			msg.Write<DWORD>(this.loseScore);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref this.landNum);
			msg.Read<DWORD>(ref this.res1NumForSnatch);
			msg.Read<DWORD>(ref this.res2NumForSnatch);
			msg.Read<WORD>(ref this.sumPopulation);
			msg.Read<BYTE>(ref this.heroNum);
			msg.Read<BYTE>(ref this.gamblingHouseLevel);
			msg.Read<time_t>(ref this.shieldTime);
			msg.Read<time_t>(ref this.scoreUpdateTime);
			msg.Read<DWORD>(ref this.winScore);
			msg.Read<DWORD>(ref this.loseScore);
			// Returns true unconditionally; no read result is checked here.
			return true;
		}
		public DefenderExtraData DeepClone()
		{
			DefenderExtraData dst = new DefenderExtraData();

			// Each wrapper is cloned rather than assigned, so the copy shares no field objects
			// with the source.
			dst.landNum	=	this.landNum.DeepClone();
			dst.res1NumForSnatch	=	this.res1NumForSnatch.DeepClone();
			dst.res2NumForSnatch	=	this.res2NumForSnatch.DeepClone();
			dst.sumPopulation	=	this.sumPopulation.DeepClone();
			dst.heroNum	=	this.heroNum.DeepClone();
			dst.gamblingHouseLevel	=	this.gamblingHouseLevel.DeepClone();
			dst.shieldTime	=	this.shieldTime.DeepClone();
			dst.scoreUpdateTime	=	this.scoreUpdateTime.DeepClone();
			dst.winScore	=	this.winScore.DeepClone();
			dst.loseScore	=	this.loseScore.DeepClone();
			return dst;
		}
	}

	public class DefendUnitData : ProtocolBase
	{
		public  List<UnitDefendInfo>	defendUnits;
		public DefendUnitData()
		{
			defendUnits	=	new List<UnitDefendInfo>();
		}

		public override void WriteToMsg(NetMsg msg)
		{
			// The count travels as a single byte, so the list must hold at most 255 entries for
			// ReadFromMsg to get every element back.
			msg.Write((byte)defendUnits.Count);
			for (int i = 0; i < defendUnits.Count; ++i)
			{
				msg.Write(defendUnits[i]);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Clearing first makes reading into a reused instance replace the old entries instead
			// of appending to them.
			defendUnits.Clear();
			byte numdefenddUnits =0;
			msg.Read(ref numdefenddUnits);
			// The loop runs once per count byte read; a count of 0 leaves the list empty and reads
			// nothing more.
			for (int i = 0; i < numdefenddUnits; ++i)
			{
				// A new instance per element keeps each list entry a distinct object.
				UnitDefendInfo   temp = new UnitDefendInfo();
				msg.Read<UnitDefendInfo>(ref temp); 
				defendUnits.Add(temp);
			}
			return true;
		}
		public DefendUnitData DeepClone()
		{
			DefendUnitData copy = new DefendUnitData();

			int count = defendUnits.Count;
			copy.defendUnits.Clear();
			for (int i = 0; i < count; ++i)
			{
				// Elements are deep-cloned, not shared, so editing the copy's units leaves the
				// source untouched.
				copy.defendUnits.Add(defendUnits[i].DeepClone());
			}
			return copy;
		}
	}

	public class DefenderDefendData : ProtocolBase
	{
		public List<DefendUnitData> units;
		public DefenderDefendData()
		{
			units	=	new List<DefendUnitData>();
		}

		public override void WriteToMsg(NetMsg msg)
		{
			// Same one-byte count rule as DefendUnitData; each element then writes its own
			// count-prefixed list of UnitDefendInfo, giving two levels of counts on the wire.
			msg.Write((byte)units.Count);
			for (int i = 0; i < units.Count; ++i)
			{
				msg.Write(units[i]);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Clearing first makes a repeated read on the same instance replace the old units
			// instead of adding to them.
			units.Clear();
			byte numunits =0;
			msg.Read(ref numunits);
			for (int i = 0; i < numunits; ++i)
			{
			// Each entry is read into its own new DefendUnitData, which clears and refills its own
			// list.
			DefendUnitData   temp = new DefendUnitData();
			msg.Read<DefendUnitData>(ref temp); 
			units.Add(temp);
			}
			return true;
		}
		public DefenderDefendData DeepClone()
		{
			DefenderDefendData copy = new DefenderDefendData();

			int count = units.Count;
			copy.units.Clear();
			for (int i = 0; i < count; ++i)
			{
				// Cloning each DefendUnitData also deep-clones its inner UnitDefendInfo list.
				copy.units.Add(units[i].DeepClone());
			}
			return copy;
		}
	}

	public class VersusOpponentData : ProtocolBase
	{
		public DefenderBaseData	baseData	=	new DefenderBaseData();
		public DefenderExtraData	extraData	=	new DefenderExtraData();
		public DefenderLandData	landData	=	new DefenderLandData();
		public DefenderDefendData	defendAmyData	=	new DefenderDefendData();
		public DefendeHeroData	heroData	=	new DefendeHeroData();
		public VersusOpponentData(){}

		public override void WriteToMsg(NetMsg msg)
		{
			// Sub-payloads are written as base, extra, land, defend, hero; ReadFromMsg must read
			// them in that same order.
			msg.Write<DefenderBaseData>(this.baseData);
			msg.Write<DefenderExtraData>(this.extraData);
			msg.Write<DefenderLandData>(this.landData);
			msg.Write<DefenderDefendData>(this.defendAmyData);
			msg.Write<DefendeHeroData>(this.heroData);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Each sub-payload reads its own fields, so the lists inside defendAmyData are rebuilt
			// during this sequence.
			msg.Read<DefenderBaseData>(ref this.baseData);
			msg.Read<DefenderExtraData>(ref this.extraData);
			msg.Read<DefenderLandData>(ref this.landData);
			msg.Read<DefenderDefendData>(ref this.defendAmyData);
			msg.Read<DefendeHeroData>(ref this.heroData);
			return true;
		}
		public VersusOpponentData DeepClone()
		{
			VersusOpponentData dst = new VersusOpponentData();

			// Every sub-payload is deep-cloned, so no nested list or field object is shared
			// between source and copy.
			dst.baseData	=	this.baseData.DeepClone();
			dst.extraData	=	this.extraData.DeepClone();
			dst.landData	=	this.landData.DeepClone();
			dst.defendAmyData	=	this.defendAmyData.DeepClone();
			dst.heroData	=	this.heroData.DeepClone();
			return dst;
		}
	}

	public class vipLevelInfo : ProtocolBase
	{
		public WORD	id	=	new WORD();
		public DWORD	needChargeNum	=	new DWORD();
		public BYTE	sweepOpen	=	new BYTE();
		public WORD	wineSpeed	=	new WORD();
		public DWORD	dailyRewardID	=	new DWORD();
		public WORD	privilegeDesc	=	new WORD();
		public vipLevelInfo(){}

		/// <summary>
		/// Write and read follow the same six-field order: id, needChargeNum, sweepOpen, wineSpeed,
		/// dailyRewardID, privilegeDesc.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(this.id);
			msg.Write<DWORD>(this.needChargeNum);
			msg.Write<BYTE>(this.sweepOpen);
			msg.Write<WORD>(this.wineSpeed);
			msg.Write<DWORD>(this.dailyRewardID);
			msg.Write<WORD>(this.privilegeDesc);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref this.id);
			msg.Read<DWORD>(ref this.needChargeNum);
			msg.Read<BYTE>(ref this.sweepOpen);
			msg.Read<WORD>(ref this.wineSpeed);
			msg.Read<DWORD>(ref this.dailyRewardID);
			msg.Read<WORD>(ref this.privilegeDesc);
			// Like the other payloads, this returns true without checking the individual reads.
			return true;
		}
		public vipLevelInfo DeepClone()
		{
			vipLevelInfo dst = new vipLevelInfo();

			dst.id	=	this.id.DeepClone();
			dst.needChargeNum	=	this.needChargeNum.DeepClone();
			dst.sweepOpen	=	this.sweepOpen.DeepClone();
			dst.wineSpeed	=	this.wineSpeed.DeepClone();
			dst.dailyRewardID	=	this.dailyRewardID.DeepClone();
			dst.privilegeDesc	=	this.privilegeDesc.DeepClone();
			return dst;
		}
	}

}
