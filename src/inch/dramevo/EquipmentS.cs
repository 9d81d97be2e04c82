/*
 * Holds four message types. EquipmentS carries an id, a required level, a hero id and three rule
 * ids. SplitMatsItem and SplitResItem each pair a byte id with min, max and odds values.
 * SplitRuleS carries an id plus one list of each item type, written as a one-byte count followed
 * by its entries and read back in the same order into cleared lists. Every class reads and writes
 * its fields in one fixed sequence and deep-copies them field by field.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
public class EquipmentS: ProtocolBase
{
	public			WORD	id = new WORD();
	public			BYTE	ReqLvl = new BYTE();
	public			WORD	ReqHeroID = new WORD();
	public			WORD	SplitRuleID = new WORD();
	public			WORD	StatusEnhanceRuleID = new WORD();
	public			WORD	SkillEnhanceRuleID = new WORD();

	public EquipmentS()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		msg.Write<BYTE>(ReqLvl);
		msg.Write<WORD>(ReqHeroID);
		msg.Write<WORD>(SplitRuleID);
		msg.Write<WORD>(StatusEnhanceRuleID);
		msg.Write<WORD>(SkillEnhanceRuleID);
	}
	/// <summary>
	/// Each read mirrors one write above in the same order, and the method returns true whatever
	/// the reads did.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		msg.Read<BYTE>(ref ReqLvl);
		msg.Read<WORD>(ref ReqHeroID);
		msg.Read<WORD>(ref SplitRuleID);
		msg.Read<WORD>(ref StatusEnhanceRuleID);
		msg.Read<WORD>(ref SkillEnhanceRuleID);
		return true;
	}
	public EquipmentS DeepClone()
	{
		EquipmentS ret = new EquipmentS();
		ret.id = this.id.DeepClone();
		ret.ReqLvl = this.ReqLvl.DeepClone();
		ret.ReqHeroID = this.ReqHeroID.DeepClone();
		ret.SplitRuleID = this.SplitRuleID.DeepClone();
		ret.StatusEnhanceRuleID = this.StatusEnhanceRuleID.DeepClone();
		ret.SkillEnhanceRuleID = this.SkillEnhanceRuleID.DeepClone();
		return ret;
	}
}
public class SplitMatsItem: ProtocolBase
{
	public			BYTE	id = new BYTE();
	/// <summary>
	/// The values are taken as sent; nothing here compares MinVal with MaxVal.
	/// </summary>
	public			BYTE	MinVal = new BYTE();
	public			BYTE	MaxVal = new BYTE();
	public			DWORD	Odds = new DWORD();

	public SplitMatsItem()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);
		msg.Write<BYTE>(MinVal);
		msg.Write<BYTE>(MaxVal);
		msg.Write<DWORD>(Odds);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);
		msg.Read<BYTE>(ref MinVal);
		msg.Read<BYTE>(ref MaxVal);
		msg.Read<DWORD>(ref Odds);
		return true;
	}
	public SplitMatsItem DeepClone()
	{
		SplitMatsItem ret = new SplitMatsItem();
		ret.id = this.id.DeepClone();
		ret.MinVal = this.MinVal.DeepClone();
		ret.MaxVal = this.MaxVal.DeepClone();
		ret.Odds = this.Odds.DeepClone();
		return ret;
	}
}
public class SplitResItem: ProtocolBase
{
	public			BYTE	id = new BYTE();
	/// <summary>
	/// Unlike SplitMatsItem, this type sends MaxVal before MinVal. WriteToMsg, ReadFromMsg and
	/// DeepClone all keep that order, and swapping it in only one of them would mix the two values
	/// up.
	/// </summary>
	public			DWORD	MaxVal = new DWORD();
	public			DWORD	MinVal = new DWORD();
	public			DWORD	Odds = new DWORD();

	public SplitResItem()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);
		msg.Write<DWORD>(MaxVal);
		msg.Write<DWORD>(MinVal);
		msg.Write<DWORD>(Odds);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);
		msg.Read<DWORD>(ref MaxVal);
		msg.Read<DWORD>(ref MinVal);
		msg.Read<DWORD>(ref Odds);
		return true;
	}
	public SplitResItem DeepClone()
	{
		SplitResItem ret = new SplitResItem();
		ret.id = this.id.DeepClone();
		ret.MaxVal = this.MaxVal.DeepClone();
		ret.MinVal = this.MinVal.DeepClone();
		ret.Odds = this.Odds.DeepClone();
		return ret;
	}
}
public class SplitRuleS: ProtocolBase
{
	public			WORD	id = new WORD();
	public			List<SplitMatsItem>	SplitMats = new List<SplitMatsItem>();
	public			List<SplitResItem>	SplitRes = new List<SplitResItem>();

	public SplitRuleS()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		// With 2 SplitMats and 3 SplitRes entries the stream holds id, 2, two SplitMatsItem, 3,
		// three SplitResItem. A count above 255 does not fit the byte prefix.
		msg.Write((Byte)SplitMats.Count);
 		for(int i=0; i<SplitMats.Count; ++i)
		{
			msg.Write<SplitMatsItem>(SplitMats[i]);
		}
		msg.Write((Byte)SplitRes.Count);
 		for(int i=0; i<SplitRes.Count; ++i)
		{
			msg.Write<SplitResItem>(SplitRes[i]);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		SplitMats.Clear();
		Byte SplitMats_Count = 0;
		msg.Read(ref SplitMats_Count);
 		for(int i=0; i<SplitMats_Count; ++i)
		{
		SplitMatsItem SplitMats_element = new SplitMatsItem();
			msg.Read<SplitMatsItem>(ref SplitMats_element);
			SplitMats.Add(SplitMats_element);
		}
		// SplitRes is cleared and filled only after every SplitMats entry has been read, because
		// its count byte follows them.
		SplitRes.Clear();
		Byte SplitRes_Count = 0;
		msg.Read(ref SplitRes_Count);
 		for(int i=0; i<SplitRes_Count; ++i)
		{
		SplitResItem SplitRes_element = new SplitResItem();
			msg.Read<SplitResItem>(ref SplitRes_element);
			SplitRes.Add(SplitRes_element);
		}
		return true;
	}
	public SplitRuleS DeepClone()
	{
		SplitRuleS ret = new SplitRuleS();
		ret.id = this.id.DeepClone();
		int SplitMats_count = this.SplitMats.Count;
		ret.SplitMats.Clear();
		for(int i=0; i<SplitMats_count; ++i)
		{
			ret.SplitMats.Add(this.SplitMats[i].DeepClone());
		}
		int SplitRes_count = this.SplitRes.Count;
		ret.SplitRes.Clear();
		for(int i=0; i<SplitRes_count; ++i)
		{
			ret.SplitRes.Add(this.SplitRes[i].DeepClone());
		}
		return ret;
	}
}
}
