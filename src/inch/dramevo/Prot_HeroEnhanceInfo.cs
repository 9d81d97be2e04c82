/*
 * Holds enhance data as an id plus a list of HeroEnhanceEleInfo entries. Each entry is a flat
 * five-field record that includes a CostInfo. HeroEnhanceInfo writes the id, a one-byte entry
 * count and then each entry. Reading consumes the same sequence into fresh entries. DeepClone
 * copies the id and clones every entry through the entry's own DeepClone.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class HeroEnhanceEleInfo : ProtocolBase
	{
		public BYTE EnhanceTime = new BYTE();
		public WORD EnhanceRate = new WORD();
		public BYTE NeedEvolutionLv = new BYTE();
		public CostInfo cost = new CostInfo();
		public WORD OffsetTime = new WORD();

		public HeroEnhanceEleInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			// This field order must match ReadFromMsg below, with cost between NeedEvolutionLv and
			// OffsetTime.
			msg.Write(EnhanceTime);
			msg.Write(EnhanceRate);
			msg.Write(NeedEvolutionLv);
			msg.Write(cost);
			msg.Write(OffsetTime);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref EnhanceTime);
			msg.Read(ref EnhanceRate);
			msg.Read(ref NeedEvolutionLv);
			msg.Read(ref cost);
			msg.Read(ref OffsetTime);
			return true;
		}
		
		public HeroEnhanceEleInfo DeepClone(){
			return new HeroEnhanceEleInfo
			{
				EnhanceTime = this.EnhanceTime.DeepClone(),
				EnhanceRate = this.EnhanceRate.DeepClone(),
				NeedEvolutionLv = this.NeedEvolutionLv.DeepClone(),
				cost = this.cost.DeepClone(),
				OffsetTime = this.OffsetTime.DeepClone()
			};
		}
	}

	public class HeroEnhanceInfo : ProtocolBase
	{
		public WORD id = new WORD();
		public List<HeroEnhanceEleInfo> EnhanceList = new List<HeroEnhanceEleInfo>();

		public HeroEnhanceInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			// The count is byte-sized, so the list has to stay at or below 255 entries for the
			// reader to see them all.
			msg.Write((byte)EnhanceList.Count);
			for(int i = 0; i < EnhanceList.Count; i++){
				msg.Write(EnhanceList[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			// Clearing first stops a reused instance from keeping entries from an earlier message.
			EnhanceList.Clear();
			byte EnhanceList_cnt = 0;
			msg.Read(ref EnhanceList_cnt);
			for (int i = 0; i < EnhanceList_cnt; i++)
			{
				// A new entry on each pass, so no two list slots share an object.
				HeroEnhanceEleInfo tmp = new HeroEnhanceEleInfo ();
				msg.Read(ref tmp);
				EnhanceList.Add(tmp);
			}
			return true;
		}
		
		public HeroEnhanceInfo DeepClone(){
			HeroEnhanceInfo tmp = new HeroEnhanceInfo();
			tmp.id = this.id.DeepClone();
			int count_EnhanceList = this.EnhanceList.Count;
			tmp.EnhanceList.Clear();
			for(int i = 0; i < count_EnhanceList; i++){
				// Entries are cloned one by one, so the copy's list holds new entry objects.
				tmp.EnhanceList.Add(this.EnhanceList[i].DeepClone());
			}
			return tmp;
		}
	}
}
