/*
 * Moves an id and a list of needed-experience values through network messages, with one
 * EquipExpItemInfo per entry. The list is sent as a one-byte count followed by each entry's
 * needExp. ReadFromMsg clears the list and reads that many fresh entries back. DeepClone copies
 * the id and clones each entry into a new list.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
public class EquipExpItemInfo: ProtocolBase
{
	public			DWORD	needExp = new DWORD();

	public EquipExpItemInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(needExp);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref needExp);
		return true;
	}
	public EquipExpItemInfo DeepClone()
	{
		EquipExpItemInfo ret = new EquipExpItemInfo();
		ret.needExp = this.needExp.DeepClone();
		return ret;
	}
}
public class EquipExpInfo: ProtocolBase
{
	public			WORD	id = new WORD();
	public			List<EquipExpItemInfo>	expList = new List<EquipExpItemInfo>();

	public EquipExpInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		// Only the low byte of the count is kept, so a list longer than 255 entries cannot be
		// described by this prefix.
		msg.Write((Byte)expList.Count);
 		for(int i=0; i<expList.Count; ++i)
		{
			msg.Write<EquipExpItemInfo>(expList[i]);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		expList.Clear();
		Byte expList_Count = 0;
		msg.Read(ref expList_Count);
 		for(int i=0; i<expList_Count; ++i)
		{
		EquipExpItemInfo expList_element = new EquipExpItemInfo();
			msg.Read<EquipExpItemInfo>(ref expList_element);
			expList.Add(expList_element);
		}
		return true;
	}
	public EquipExpInfo DeepClone()
	{
		EquipExpInfo ret = new EquipExpInfo();
		ret.id = this.id.DeepClone();
		int expList_count = this.expList.Count;
		ret.expList.Clear();
		for(int i=0; i<expList_count; ++i)
		{
			ret.expList.Add(this.expList[i].DeepClone());
		}
		return ret;
	}
}
}
