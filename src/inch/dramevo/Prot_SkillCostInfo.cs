/*
 * Describes level costs for one skill. SkillCostInfo holds a DWORD id and a list of
 * SkillCostLevelInfo, and each SkillCostLevelInfo pairs a level with a CostInfo. On the wire it is
 * the id, a one-byte count, then each level entry. ReadFromMsg rebuilds the list in that order,
 * and DeepClone clones the id and every entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class SkillCostLevelInfo : ProtocolBase
	{
		public WORD level = new WORD();										// 技能等级
		public CostInfo cost = new CostInfo();								// 技能升级消耗

		public SkillCostLevelInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(level);
			 msg.Write(cost);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref level);
			 msg.Read(ref cost);
			return true;
		}

		public SkillCostLevelInfo DeepClone(){
			return new SkillCostLevelInfo
			{
				level = this.level.DeepClone(),
				cost = this.cost.DeepClone()
			};
		}
	}

	public class SkillCostInfo : ProtocolBase
	{
		public DWORD id = new DWORD();										// 技能ID [null,6292194) 主键(PrimaryKey)
		public List<SkillCostLevelInfo> lvInfos = new List<SkillCostLevelInfo>();	// 技能信息

		public SkillCostInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			// A one-byte count, so lvInfos is limited to 255 entries per message.
			msg.Write((byte)lvInfos.Count);
			for(int i = 0; i < lvInfos.Count; i++){
				 msg.Write(lvInfos[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			// Clearing first means a reused instance ends up with only this message's levels.
			lvInfos.Clear();
			byte lvInfos_cnt = 0;
			msg.Read(ref lvInfos_cnt);
			for(int i = 0; i < lvInfos_cnt; i++){
				// A fresh SkillCostLevelInfo for each read keeps entries separate.
				SkillCostLevelInfo tmp = new SkillCostLevelInfo();
				 msg.Read(ref tmp);
				lvInfos.Add(tmp);
			}
			return true;
		}

		public SkillCostInfo DeepClone(){
			SkillCostInfo tmp = new SkillCostInfo();
			tmp.id = this.id.DeepClone();
			int count_lvInfos = this.lvInfos.Count;
			tmp.lvInfos.Clear();
			for(int i = 0; i < count_lvInfos; i++){
				tmp.lvInfos.Add(this.lvInfos[i].DeepClone());
			}
			return tmp;
		}
	}
}
