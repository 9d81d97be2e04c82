/*
 * Holds per-level rest data for one id. HeroHpRestInfoS carries the id and a list of
 * HeroHpRestEleInfo, and each HeroHpRestEleInfo is a flat six-field record. The wire form is the
 * id, a one-byte entry count, then each entry in list order. ReadFromMsg rebuilds the list from
 * scratch in that order, and DeepClone clones the id and each entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class HeroHpRestEleInfo : ProtocolBase
	{
		public BYTE heroLv = new BYTE();
		public WORD staminaLimit = new WORD();								// 当前等级耐力值
		public WORD staminaCost = new WORD();								// 简单化难度
		public WORD staminaCostHard = new WORD();							// 难化难度
		public WORD needRestTimePerStamina = new WORD();					// 多少秒钟恢复一点，单位秒
		public WORD timeEveryDiamand = new WORD();							// 每多少秒，消耗1点钻石


		public HeroHpRestEleInfo() {}

		/// <summary>
		/// The one BYTE goes first and five WORDs follow. ReadFromMsg must consume them in this
		/// same sequence.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(heroLv);
			 msg.Write(staminaLimit);
			 msg.Write(staminaCost);
			 msg.Write(staminaCostHard);
			 msg.Write(needRestTimePerStamina);
			 msg.Write(timeEveryDiamand);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref heroLv);
			 msg.Read(ref staminaLimit);
			 msg.Read(ref staminaCost);
			 msg.Read(ref staminaCostHard);
			 msg.Read(ref needRestTimePerStamina);
			 msg.Read(ref timeEveryDiamand);
			return true;
		}

		public HeroHpRestEleInfo DeepClone(){
			return new HeroHpRestEleInfo
			{
				heroLv = this.heroLv.DeepClone(),
				staminaLimit = this.staminaLimit.DeepClone(),
				staminaCost = this.staminaCost.DeepClone(),
				staminaCostHard = this.staminaCostHard.DeepClone(),
				needRestTimePerStamina = this.needRestTimePerStamina.DeepClone(),
				timeEveryDiamand = this.timeEveryDiamand.DeepClone()
			};
		}
	}

	public class HeroHpRestInfoS : ProtocolBase
	{
		public WORD id = new WORD();
		public List<HeroHpRestEleInfo> vecHeroRestInfo = new List<HeroHpRestEleInfo>();

		public HeroHpRestInfoS() {}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			// A single-byte count, so vecHeroRestInfo can carry at most 255 entries in one
			// message.
			msg.Write((byte)vecHeroRestInfo.Count);
			for(int i = 0; i < vecHeroRestInfo.Count; i++){
				 msg.Write(vecHeroRestInfo[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			// Emptied before reading so a reused object does not accumulate entries across
			// messages.
			vecHeroRestInfo.Clear();
			byte vecHeroRestInfo_cnt = 0;
			msg.Read(ref vecHeroRestInfo_cnt);
			for(int i = 0; i < vecHeroRestInfo_cnt; i++){
				// A new element for every entry read, so the list holds separate objects.
				HeroHpRestEleInfo tmp = new HeroHpRestEleInfo();
				 msg.Read(ref tmp);
				vecHeroRestInfo.Add(tmp);
			}
			return true;
		}

		public HeroHpRestInfoS DeepClone(){
			HeroHpRestInfoS tmp = new HeroHpRestInfoS();
			tmp.id = this.id.DeepClone();
			int count_vecHeroRestInfo = this.vecHeroRestInfo.Count;
			tmp.vecHeroRestInfo.Clear();
			for(int i = 0; i < count_vecHeroRestInfo; i++){
				// Each entry is copied through HeroHpRestEleInfo.DeepClone rather than shared.
				tmp.vecHeroRestInfo.Add(this.vecHeroRestInfo[i].DeepClone());
			}
			return tmp;
		}
	}
}
