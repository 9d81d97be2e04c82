/*
 * Writes and reads an id, a required level byte, two lists of id/value pairs and a resulting
 * equipment id, in that order. MatNeedsItem pairs a byte id with a byte value, and ConsumptionItem
 * pairs a byte id with a DWORD value. Each list travels as a one-byte count followed by its
 * entries, so MadeEquipID is reached only after both lists are read in full. DeepClone rebuilds
 * both lists with cloned entries.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
/// <summary>
/// Both fields are single bytes, so each value is limited to 0–255; ConsumptionItem below widens
/// the value to a DWORD.
/// </summary>
public class MatNeedsItem: ProtocolBase
{
	public			BYTE	id = new BYTE();
	public			BYTE	Val = new BYTE();

	public MatNeedsItem()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);
		msg.Write<BYTE>(Val);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);
		msg.Read<BYTE>(ref Val);
		return true;
	}
	public MatNeedsItem DeepClone()
	{
		MatNeedsItem ret = new MatNeedsItem();
		ret.id = this.id.DeepClone();
		ret.Val = this.Val.DeepClone();
		return ret;
	}
}
public class ConsumptionItem: ProtocolBase
{
	public			BYTE	id = new BYTE();
	public			DWORD	Val = new DWORD();

	public ConsumptionItem()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);
		msg.Write<DWORD>(Val);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);
		msg.Read<DWORD>(ref Val);
		return true;
	}
	public ConsumptionItem DeepClone()
	{
		ConsumptionItem ret = new ConsumptionItem();
		ret.id = this.id.DeepClone();
		ret.Val = this.Val.DeepClone();
		return ret;
	}
}
public class EquipScrollS: ProtocolBase
{
	public			WORD	id = new WORD();
	public			BYTE	ReqSmithyLv = new BYTE();
	public			List<MatNeedsItem>	MatNeeds = new List<MatNeedsItem>();
	public			List<ConsumptionItem>	ConsumpResList = new List<ConsumptionItem>();
	public			WORD	MadeEquipID = new WORD();

	public EquipScrollS()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);
		msg.Write<BYTE>(ReqSmithyLv);
		// Each list carries its own one-byte count. With 2 material entries and 1 consumption
		// entry the stream holds id, ReqSmithyLv, 2, two MatNeedsItem, 1, one ConsumptionItem,
		// then MadeEquipID.
		msg.Write((Byte)MatNeeds.Count);
 		for(int i=0; i<MatNeeds.Count; ++i)
		{
			msg.Write<MatNeedsItem>(MatNeeds[i]);
		}
		msg.Write((Byte)ConsumpResList.Count);
 		for(int i=0; i<ConsumpResList.Count; ++i)
		{
			msg.Write<ConsumptionItem>(ConsumpResList[i]);
		}
		msg.Write<WORD>(MadeEquipID);
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);
		msg.Read<BYTE>(ref ReqSmithyLv);
		MatNeeds.Clear();
		Byte MatNeeds_Count = 0;
		msg.Read(ref MatNeeds_Count);
 		for(int i=0; i<MatNeeds_Count; ++i)
		{
		MatNeedsItem MatNeeds_element = new MatNeedsItem();
			msg.Read<MatNeedsItem>(ref MatNeeds_element);
			MatNeeds.Add(MatNeeds_element);
		}
		// The second count byte sits right after the last material entry, so any change to
		// MatNeedsItem's layout shifts everything read from here on.
		ConsumpResList.Clear();
		Byte ConsumpResList_Count = 0;
		msg.Read(ref ConsumpResList_Count);
 		for(int i=0; i<ConsumpResList_Count; ++i)
		{
		ConsumptionItem ConsumpResList_element = new ConsumptionItem();
			msg.Read<ConsumptionItem>(ref ConsumpResList_element);
			ConsumpResList.Add(ConsumpResList_element);
		}
		msg.Read<WORD>(ref MadeEquipID);
		return true;
	}
	public EquipScrollS DeepClone()
	{
		EquipScrollS ret = new EquipScrollS();
		ret.id = this.id.DeepClone();
		ret.ReqSmithyLv = this.ReqSmithyLv.DeepClone();
		int MatNeeds_count = this.MatNeeds.Count;
		ret.MatNeeds.Clear();
		for(int i=0; i<MatNeeds_count; ++i)
		{
			ret.MatNeeds.Add(this.MatNeeds[i].DeepClone());
		}
		int ConsumpResList_count = this.ConsumpResList.Count;
		ret.ConsumpResList.Clear();
		for(int i=0; i<ConsumpResList_count; ++i)
		{
			ret.ConsumpResList.Add(this.ConsumpResList[i].DeepClone());
		}
		ret.MadeEquipID = this.MadeEquipID.DeepClone();
		return ret;
	}
}
}
