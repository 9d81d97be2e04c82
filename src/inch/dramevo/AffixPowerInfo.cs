/*
 * Moves a per-id table of affix power levels through network messages. AffixPowerInfo holds an id
 * and a list of AffixPowerItem entries, and each entry is a level byte with three DWORD power
 * values. WriteToMsg and ReadFromMsg visit the fields in the same fixed order, so the two methods
 * must change together. The list is written as a one-byte count followed by that many items.
 * DeepClone builds a new object tree, copying each field and each list entry through its own
 * DeepClone.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
public class AffixPowerItem: ProtocolBase
{
	public			BYTE	level = new BYTE();
	public			DWORD	affixPower1 = new DWORD();
	public			DWORD	affixPower2 = new DWORD();
	public			DWORD	affixPower3 = new DWORD();

	public AffixPowerItem()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(level);
		msg.Write<DWORD>(affixPower1);
		msg.Write<DWORD>(affixPower2);
		msg.Write<DWORD>(affixPower3);
	}
	/// <summary>
	/// Reads the fields in exactly the order WriteToMsg wrote them, and returns true whatever the
	/// reads did.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref level);
		msg.Read<DWORD>(ref affixPower1);
		msg.Read<DWORD>(ref affixPower2);
		msg.Read<DWORD>(ref affixPower3);
		return true;
	}
	public AffixPowerItem DeepClone()
	{
		AffixPowerItem ret = new AffixPowerItem();
		ret.level = this.level.DeepClone();
		ret.affixPower1 = this.affixPower1.DeepClone();
		ret.affixPower2 = this.affixPower2.DeepClone();
		ret.affixPower3 = this.affixPower3.DeepClone();
		return ret;
	}
}
public class AffixPowerInfo: ProtocolBase
{
	public			WORD	id = new WORD();
	public			List<AffixPowerItem>	levelInfo = new List<AffixPowerItem>();

	public AffixPowerInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		// The count is cast to a single byte with no check, so the list must hold at most 255
		// entries for the count to match the items that follow. With three entries the stream
		// holds id, the byte 3, then three items.
		msg.Write((Byte)levelInfo.Count);
 		for(int i=0; i<levelInfo.Count; ++i)
		{
			msg.Write<AffixPowerItem>(levelInfo[i]);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		// Clearing first means a reused instance keeps no entries from an earlier message.
		levelInfo.Clear();
		Byte levelInfo_Count = 0;
		msg.Read(ref levelInfo_Count);
 		for(int i=0; i<levelInfo_Count; ++i)
		{
		// A fresh item on each pass keeps the list entries from sharing one object.
		AffixPowerItem levelInfo_element = new AffixPowerItem();
			msg.Read<AffixPowerItem>(ref levelInfo_element);
			levelInfo.Add(levelInfo_element);
		}
		return true;
	}
	public AffixPowerInfo DeepClone()
	{
		AffixPowerInfo ret = new AffixPowerInfo();
		ret.id = this.id.DeepClone();
		int levelInfo_count = this.levelInfo.Count;
		ret.levelInfo.Clear();
		for(int i=0; i<levelInfo_count; ++i)
		{
			ret.levelInfo.Add(this.levelInfo[i].DeepClone());
		}
		return ret;
	}
}
}
