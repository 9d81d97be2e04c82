/*
 * Moves an id and a list of upgrade steps through network messages. Each EquipUpgradeItemInfo step
 * holds an enhance time byte, an enhance rate WORD, a required smithy level byte and a nested
 * CostInfo. Writing and reading walk those fields in the same order, with the list prefixed by a
 * one-byte count. CostInfo goes through the message's generic Write/Read, so its own type defines
 * its layout. DeepClone copies each step, including its CostInfo, into a new list.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
public class EquipUpgradeItemInfo: ProtocolBase
{
	public			BYTE	EnhanceTime = new BYTE();
	public			WORD	EnhanceRate = new WORD();
	public			BYTE	NeedSmithyLv = new BYTE();
	public			CostInfo	cost = new CostInfo();

	public EquipUpgradeItemInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(EnhanceTime);
		msg.Write<WORD>(EnhanceRate);
		msg.Write<BYTE>(NeedSmithyLv);
		msg.Write<CostInfo>(cost);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref EnhanceTime);
		msg.Read<WORD>(ref EnhanceRate);
		msg.Read<BYTE>(ref NeedSmithyLv);
		// CostInfo is the last part of each step, so the next step in the list starts right where
		// its encoding ends.
		msg.Read<CostInfo>(ref cost);
		return true;
	}
	public EquipUpgradeItemInfo DeepClone()
	{
		EquipUpgradeItemInfo ret = new EquipUpgradeItemInfo();
		ret.EnhanceTime = this.EnhanceTime.DeepClone();
		ret.EnhanceRate = this.EnhanceRate.DeepClone();
		ret.NeedSmithyLv = this.NeedSmithyLv.DeepClone();
		ret.cost = this.cost.DeepClone();
		return ret;
	}
}
public class EquipUpgradeInfo: ProtocolBase
{
	public			WORD	id = new WORD();
	public			List<EquipUpgradeItemInfo>	EnhanceList = new List<EquipUpgradeItemInfo>();

	public EquipUpgradeInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		// The count takes one byte, so the list must hold 255 steps or fewer for reader and writer
		// to agree.
		msg.Write((Byte)EnhanceList.Count);
 		for(int i=0; i<EnhanceList.Count; ++i)
		{
			msg.Write<EquipUpgradeItemInfo>(EnhanceList[i]);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		EnhanceList.Clear();
		Byte EnhanceList_Count = 0;
		msg.Read(ref EnhanceList_Count);
 		for(int i=0; i<EnhanceList_Count; ++i)
		{
		EquipUpgradeItemInfo EnhanceList_element = new EquipUpgradeItemInfo();
			msg.Read<EquipUpgradeItemInfo>(ref EnhanceList_element);
			EnhanceList.Add(EnhanceList_element);
		}
		return true;
	}
	public EquipUpgradeInfo DeepClone()
	{
		EquipUpgradeInfo ret = new EquipUpgradeInfo();
		ret.id = this.id.DeepClone();
		int EnhanceList_count = this.EnhanceList.Count;
		ret.EnhanceList.Clear();
		for(int i=0; i<EnhanceList_count; ++i)
		{
			ret.EnhanceList.Add(this.EnhanceList[i].DeepClone());
		}
		return ret;
	}
}
}
