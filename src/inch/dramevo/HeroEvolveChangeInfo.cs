/*
 * Describes one evolve step as fixed fields plus a variable-length list, with a symmetric wire
 * form. WriteToMsg emits the fixed fields in declared order, then a one-byte count, then that many
 * list entries. ReadFromMsg consumes exactly the same sequence. DeepClone rebuilds the record
 * field by field and clones each list entry on its own.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class HeroEvolveChangeInfo : ProtocolBase
	{
		public WORD id = new WORD();
		public WORD nextHeroID = new WORD();								// 进阶成的英雄ID
		public BYTE needTavernLv = new BYTE();								// 进阶需要的旅店等级
		public BYTE needHeroLv = new BYTE();								// 需要的英雄等级
		public DWORD needTime = new DWORD();								// 进阶需要的时长，秒计算
		public CostInfo cost = new CostInfo();								// 即时消耗
		public WORD TimeEveryDiamand = new WORD();							// 每多少秒，消耗1点钻石				
		public List<DWORD> needExclusiveEquips = new List<DWORD>();			// 需要的专属装备

		public HeroEvolveChangeInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(nextHeroID);
			 msg.Write(needTavernLv);
			 msg.Write(needHeroLv);
			 msg.Write(needTime);
			 msg.Write(cost);
			 msg.Write(TimeEveryDiamand);
			// The count goes out as a single byte, so the list must hold at most 255 entries for
			// the reader's loop to match the entries that follow.
			msg.Write((byte)needExclusiveEquips.Count);
			for(int i = 0; i < needExclusiveEquips.Count; i++){
				 msg.Write(needExclusiveEquips[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref nextHeroID);
			 msg.Read(ref needTavernLv);
			 msg.Read(ref needHeroLv);
			 msg.Read(ref needTime);
			 msg.Read(ref cost);
			 msg.Read(ref TimeEveryDiamand);
			// Emptied first so that reading into a reused object replaces the list instead of
			// appending to it.
			needExclusiveEquips.Clear();
			byte needExclusiveEquips_cnt = 0;
			msg.Read(ref needExclusiveEquips_cnt);
			for(int i = 0; i < needExclusiveEquips_cnt; i++){
				// A new DWORD on each pass keeps every list entry a separate instance.
				DWORD tmp = new DWORD();
				 msg.Read(ref tmp);
				needExclusiveEquips.Add(tmp);
			}
			return true;
		}

		public HeroEvolveChangeInfo DeepClone(){
			HeroEvolveChangeInfo tmp = new HeroEvolveChangeInfo();
			tmp.id = this.id.DeepClone();
			tmp.nextHeroID = this.nextHeroID.DeepClone();
			tmp.needTavernLv = this.needTavernLv.DeepClone();
			tmp.needHeroLv = this.needHeroLv.DeepClone();
			tmp.needTime = this.needTime.DeepClone();
			tmp.cost = this.cost.DeepClone();
			tmp.TimeEveryDiamand = this.TimeEveryDiamand.DeepClone();
			// Each element goes through DeepClone instead of having its reference added to the new
			// list.
			int count_needExclusiveEquips = this.needExclusiveEquips.Count;
			tmp.needExclusiveEquips.Clear();
			for(int i = 0; i < count_needExclusiveEquips; i++){
				tmp.needExclusiveEquips.Add(this.needExclusiveEquips[i].DeepClone());
			}
			return tmp;
		}
	}
}
