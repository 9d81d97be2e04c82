/*
 * Moves an EquipmentID and a list of AffixTextInfoDetail entries through network messages. The id
 * goes through the message's generic Write/Read, and the list follows as a one-byte count and that
 * many entries. On reading, the list is cleared and filled with fresh objects. DeepClone clones
 * the id and every entry into a new instance.
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
public class ExEquipAffixInfo: ProtocolBase
{
	public			EquipmentID	id = new EquipmentID();
	public			List<AffixTextInfoDetail>	AffixTextInfo = new List<AffixTextInfoDetail>();

	public ExEquipAffixInfo()
	{
	}
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<EquipmentID>(id);
		// The single-byte count limits the list to 255 entries if the reader is to see the same
		// number that was written.
		msg.Write((Byte)AffixTextInfo.Count);
 		for(int i=0; i<AffixTextInfo.Count; ++i)
		{
			msg.Write<AffixTextInfoDetail>(AffixTextInfo[i]);
		}
	}
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<EquipmentID>(ref id);
		AffixTextInfo.Clear();
		Byte AffixTextInfo_Count = 0;
		msg.Read(ref AffixTextInfo_Count);
 		for(int i=0; i<AffixTextInfo_Count; ++i)
		{
		AffixTextInfoDetail AffixTextInfo_element = new AffixTextInfoDetail();
			msg.Read<AffixTextInfoDetail>(ref AffixTextInfo_element);
			AffixTextInfo.Add(AffixTextInfo_element);
		}
		return true;
	}
	public ExEquipAffixInfo DeepClone()
	{
		ExEquipAffixInfo ret = new ExEquipAffixInfo();
		ret.id = this.id.DeepClone();
		int AffixTextInfo_count = this.AffixTextInfo.Count;
		ret.AffixTextInfo.Clear();
		for(int i=0; i<AffixTextInfo_count; ++i)
		{
			ret.AffixTextInfo.Add(this.AffixTextInfo[i].DeepClone());
		}
		return ret;
	}
}
}
