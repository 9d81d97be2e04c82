/*
 * Declares three records. PassiveSkillEleLvInfo is a standalone flat record of a level and three
 * weights. PassiveSkillEleInfo pairs a skill id with a weight. PassiveSkillPoolInfo combines fixed
 * cost fields with a list of PassiveSkillEleInfo. The pool writes its fixed fields, a one-byte
 * list count and each element. It reads the same sequence back into new elements, and it
 * deep-clones everything, list included.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	/// <summary>
	/// Four fields with no nesting, written and read in declaration order: the Level BYTE first,
	/// then the three WORDs.
	/// </summary>
	public class PassiveSkillEleLvInfo : ProtocolBase
	{
		public BYTE Level = new BYTE();										// 合成兵时增加的技能的等级
		public WORD ResWeight = new WORD();
		public WORD SDWeight = new WORD();
		public WORD HDWeight = new WORD();

		public PassiveSkillEleLvInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(Level);
			 msg.Write(ResWeight);
			 msg.Write(SDWeight);
			 msg.Write(HDWeight);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref Level);
			 msg.Read(ref ResWeight);
			 msg.Read(ref SDWeight);
			 msg.Read(ref HDWeight);
			return true;
		}

		public PassiveSkillEleLvInfo DeepClone(){
			return new PassiveSkillEleLvInfo
			{
				Level = this.Level.DeepClone(),
				ResWeight = this.ResWeight.DeepClone(),
				SDWeight = this.SDWeight.DeepClone(),
				HDWeight = this.HDWeight.DeepClone()
			};
		}
	}

	/// <summary>
	/// The smallest record here: two WORDs sent as SkillId then Weight. It is the element type of
	/// PassiveSkillPoolInfo's list.
	/// </summary>
	public class PassiveSkillEleInfo : ProtocolBase
	{
		public WORD SkillId = new WORD();
		public WORD Weight = new WORD();

		public PassiveSkillEleInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(SkillId);
			msg.Write(Weight);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref SkillId);
			msg.Read(ref Weight);
			return true;
		}
		
		public PassiveSkillEleInfo DeepClone(){
			return new PassiveSkillEleInfo
			{
				SkillId = this.SkillId.DeepClone(),
				Weight = this.Weight.DeepClone()
			};
		}
	}

	public class PassiveSkillPoolInfo : ProtocolBase
	{
		public WORD id = new WORD();
		public BYTE resType = new BYTE();									// 花费类型
		public DWORD CostResNum = new DWORD();								// 花费数量
		/// <summary>
		/// Written after CostResNum and before the list. Both are sent, and the code derives
		/// neither one from the other.
		/// </summary>
		public CostInfo cost = new CostInfo();								// 花费数量
		public List<PassiveSkillEleInfo> SkillCostInfo = new List<PassiveSkillEleInfo>();

		public PassiveSkillPoolInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(resType);
			msg.Write(CostResNum);
			msg.Write(cost);
			// The count is cast to a byte, so SkillCostInfo must not exceed 255 entries.
			msg.Write((byte)this.SkillCostInfo.Count);
			for(int i = 0; i < this.SkillCostInfo.Count; ++i)
			{
				msg.Write(this.SkillCostInfo[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref resType);
			msg.Read(ref CostResNum);
			msg.Read(ref cost);
			// Cleared first so entries from an earlier read are not kept.
			this.SkillCostInfo.Clear();
			byte SkillCostInfo_cnt = 0;
			msg.Read(ref SkillCostInfo_cnt);
			for (int i = 0; i < SkillCostInfo_cnt; i++)
			{
				// A new element per entry keeps list items independent.
				PassiveSkillEleInfo tmp = new PassiveSkillEleInfo ();
				msg.Read(ref tmp);
				this.SkillCostInfo.Add(tmp);
			}
			return true;
		}
		
		public PassiveSkillPoolInfo DeepClone(){
			PassiveSkillPoolInfo tmp = new PassiveSkillPoolInfo();
			tmp.id = this.id.DeepClone();
			tmp.resType = this.resType.DeepClone();
			tmp.CostResNum = this.CostResNum.DeepClone();
			tmp.cost = this.cost.DeepClone();
			int count_SkillCostInfo = this.SkillCostInfo.Count;
			tmp.SkillCostInfo.Clear();
			for(int i = 0; i < count_SkillCostInfo; i++){
				// Each element goes through PassiveSkillEleInfo.DeepClone, so the clone's list
				// holds new element objects.
				tmp.SkillCostInfo.Add(this.SkillCostInfo[i].DeepClone());
			}
			return tmp;
		}
	}
}
