/*
 * Serializes one attack replay record into a NetMsg, reads it back, and builds independent copies
 * of it. WriteToMsg pushes every field in a fixed order and sends each list as a 16-bit count
 * followed by its elements. ReadFromMsg pulls the same fields back in the identical order and
 * rebuilds each list from its count. DeepClone copies the fields in that same order. The three
 * methods share only the public fields, so adding or moving a field means changing the write, read
 * and clone sequences together; otherwise the peer misreads every later field.
 */
namespace inch.dramevo
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// 延遲攻擊錄像數據 [Server:指後端服務器] [Client:指遊戲端]
	/// </summary>
	public class ReplayData : ProtocolBase 	
	{
		/// <summary>
		/// 防守者角色ID
		/// </summary>
		public CharacterID defenderCharID = new CharacterID();

		/// <summary>
		/// 防守者名字
		/// </summary>
		public List<BYTE> defenderNickName = new List<BYTE>();

		/// <summary>
		/// 成就圖標ID
		/// </summary>
		public DWORD achivementIconID = new DWORD();

		/// <summary>
		/// 進攻者積分
		/// </summary>
		public DWORD attackerScore = new DWORD();

		/// <summary>
		/// 戰斗結果
		/// </summary>
		public WORD result = new WORD();

		/// <summary>
		/// 進攻者軍團排行(非軍團戰)
		/// </summary>
		public WORD rank = new WORD();

		/// <summary>
		/// 掠奪資源1數量
		/// </summary>
		public DWORD plunderRes1 = new DWORD();

		/// <summary>
		/// 掠奪資源2數量
		/// </summary>
		public DWORD plunderRes2 = new DWORD();

		/// <summary>
		/// 進攻者積分改變量
		/// </summary>
		public DWORD AttackerScoreChange = new DWORD();

		/// <summary>
		/// 錄像創建時間
		/// </summary>
		public time_t replayCreateTime = new time_t();

		/// <summary>
		/// 進攻方英雄信息
		/// </summary>
		public List<ReplayHeroInfo>  attackerHeroList = new List<ReplayHeroInfo>();

		/// <summary>
		/// 防守方英雄信息
		/// </summary>
		public List<ReplayHeroInfo> defenderHeroList = new List<ReplayHeroInfo>();

		/// <summary>
		/// 戰斗開始時單位數據
		/// </summary>
		public List<ReplayUnitArray> replayUnitLists = new List<ReplayUnitArray>();

		/// <summary>
		/// 戰斗記錄
		/// </summary>
		public List<BattleRecord> battleRecords = new List<BattleRecord>();

		/// <summary>
		/// 戰斗時間
		/// </summary>
		public time_t duration = new time_t();

		/// <summary>
		/// 攻擊方角色ID
		/// </summary>
		public CharacterID attackerCharID = new CharacterID();

		/// <summary>
		/// 進攻者名字
		/// </summary>
		public List<BYTE> attackerNickName = new List<BYTE>();

		/// <summary>
		/// 防守者積分
		/// </summary>
		public DWORD defenderScore = new DWORD();

		/// <summary>
		/// 防守者主堡等級(主堡保護相關)
		/// </summary>
		public DWORD defenderDefLevel = new DWORD();

		/// <summary>
		/// 防守者積分改變量
		/// </summary>
		public DWORD defenderScoreChange = new DWORD();

		/// <summary>
		/// 獎勵資源1數量
		/// </summary>
		public DWORD rewardRes1 = new DWORD();

		/// <summary>
		/// 獎勵資源2數量
		/// </summary>
		public DWORD rewardRes2 = new DWORD();

		/// <summary>
		/// 獎勵陸戰幣數量
		/// </summary>
		public DWORD rewardStone = new DWORD();

		/// <summary>
		/// 進攻方科技等級
		/// </summary>
		public List<CharacterScience>  attackerConTecLevel = new List<CharacterScience>();

		/// <summary>
		/// 防守方科技等級
		/// </summary>
		public List<CharacterScience>  defenderConTecLevel = new List<CharacterScience>();



		     

		/// <summary>
		/// 延遲攻擊錄像數據
		/// </summary>
		public ReplayData(){} 	

		/// <summary>
		/// 消息數據寫入緩衝區
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			// The write order here is the wire layout. ReadFromMsg must consume the fields in
			// exactly this sequence, because nothing in the stream marks where one field ends and
			// the next begins.
			msg.Write(this.defenderCharID);
			// Each list goes out as an Int16 count and then its elements, so a three-byte name is
			// written as count 3 followed by three BYTE values. Because the count is cast to
			// Int16, a list round-trips only when it holds at most 32767 entries.
			msg.Write((Int16)this.defenderNickName.Count);
			for(int a = 0;a<this.defenderNickName.Count;a++)
			{
				msg.Write(this.defenderNickName[a]);
			}
			msg.Write(this.achivementIconID);
			msg.Write(this.attackerScore);
			// result and rank are WORD values placed between DWORD fields, so changing either type
			// shifts every later field for the reader.
			msg.Write(this.result);
			msg.Write(this.rank);
			msg.Write(this.plunderRes1);
			msg.Write(this.plunderRes2);
			msg.Write(this.AttackerScoreChange);
			msg.Write(this.replayCreateTime);
			// Both hero lists use the same count-then-elements layout, with the attacker list
			// written before the defender list.
			msg.Write((Int16)this.attackerHeroList.Count);
			for(int b = 0;b<this.attackerHeroList.Count;b++)
			{
				msg.Write(this.attackerHeroList[b]);
			}
			msg.Write((Int16)this.defenderHeroList.Count);
			for(int c = 0;c<this.defenderHeroList.Count;c++)
			{
				msg.Write(this.defenderHeroList[c]);
			}
			// Unit arrays and battle records are each written as one nested protocol object per
			// element, through the same msg.Write call as the plain values.
			msg.Write((Int16)this.replayUnitLists.Count);
			for(int d = 0;d<this.replayUnitLists.Count;d++)
			{
				msg.Write(this.replayUnitLists[d]);
			}
			msg.Write((Int16)this.battleRecords.Count);
			for(int e = 0;e<this.battleRecords.Count;e++)
			{
				msg.Write(this.battleRecords[e]);
			}
			// duration follows the battle records, so the reader reaches it only after consuming
			// every record.
			msg.Write(this.duration);
			msg.Write(this.attackerCharID);
			msg.Write((Int16)this.attackerNickName.Count);
			for(int f = 0;f<this.attackerNickName.Count;f++)
			{
				msg.Write(this.attackerNickName[f]);
			}
			msg.Write(this.defenderScore);
			msg.Write(this.defenderDefLevel);
			msg.Write(this.defenderScoreChange);
			msg.Write(this.rewardRes1);
			msg.Write(this.rewardRes2);
			msg.Write(this.rewardStone);
			// The two science-level lists close the message, and nothing is written after the
			// defender list.
			msg.Write((Int16)this.attackerConTecLevel.Count);
			for(int g = 0;g<this.attackerConTecLevel.Count;g++)
			{
				msg.Write(this.attackerConTecLevel[g]);
			}
			msg.Write((Int16)this.defenderConTecLevel.Count);
			for(int h = 0;h<this.defenderConTecLevel.Count;h++)
			{
				msg.Write(this.defenderConTecLevel[h]);
			}
		}

		/// <summary>
		/// 消息數據讀取緩衝區
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Reads happen in exactly the order WriteToMsg writes, field for field.
			msg.Read(ref this.defenderCharID);
			// Each list is cleared before it is refilled, so reading into a reused instance
			// replaces earlier entries instead of appending to them.
			this.defenderNickName.Clear();
			// The count starts at 0 and is filled by the read. If the stored count comes back zero
			// or negative, the loop body never runs and the list stays empty.
			Int16 defenderNickName_Count = 0;
			msg.Read(ref defenderNickName_Count);
			for(int a=0;a<defenderNickName_Count;a++)
			{
				// A fresh element is created on each iteration, so every list slot holds its own
				// object rather than one shared instance.
				BYTE element_defenderNickName = new BYTE();
				msg.Read(ref element_defenderNickName);
				this.defenderNickName.Add(element_defenderNickName);
			}
			msg.Read(ref this.achivementIconID);
			msg.Read(ref this.attackerScore);
			msg.Read(ref this.result);
			msg.Read(ref this.rank);
			msg.Read(ref this.plunderRes1);
			msg.Read(ref this.plunderRes2);
			msg.Read(ref this.AttackerScoreChange);
			msg.Read(ref this.replayCreateTime);
			this.attackerHeroList.Clear();
			Int16 attackerHeroList_Count = 0;
			msg.Read(ref attackerHeroList_Count);
			for(int b=0;b<attackerHeroList_Count;b++)
			{
				ReplayHeroInfo element_attackerHeroList = new ReplayHeroInfo();
				msg.Read(ref element_attackerHeroList);
				this.attackerHeroList.Add(element_attackerHeroList);
			}
			this.defenderHeroList.Clear();
			Int16 defenderHeroList_Count = 0;
			msg.Read(ref defenderHeroList_Count);
			for(int c=0;c<defenderHeroList_Count;c++)
			{
				ReplayHeroInfo element_defenderHeroList = new ReplayHeroInfo();
				msg.Read(ref element_defenderHeroList);
				this.defenderHeroList.Add(element_defenderHeroList);
			}
			this.replayUnitLists.Clear();
			Int16 replayUnitLists_Count = 0;
			msg.Read(ref replayUnitLists_Count);
			for(int d=0;d<replayUnitLists_Count;d++)
			{
				ReplayUnitArray element_replayUnitLists = new ReplayUnitArray();
				msg.Read(ref element_replayUnitLists);
				this.replayUnitLists.Add(element_replayUnitLists);
			}
			this.battleRecords.Clear();
			Int16 battleRecords_Count = 0;
			msg.Read(ref battleRecords_Count);
			for(int e=0;e<battleRecords_Count;e++)
			{
				BattleRecord element_battleRecords = new BattleRecord();
				msg.Read(ref element_battleRecords);
				this.battleRecords.Add(element_battleRecords);
			}
			msg.Read(ref this.duration);
			msg.Read(ref this.attackerCharID);
			this.attackerNickName.Clear();
			Int16 attackerNickName_Count = 0;
			msg.Read(ref attackerNickName_Count);
			for(int f=0;f<attackerNickName_Count;f++)
			{
				BYTE element_attackerNickName = new BYTE();
				msg.Read(ref element_attackerNickName);
				this.attackerNickName.Add(element_attackerNickName);
			}
			msg.Read(ref this.defenderScore);
			msg.Read(ref this.defenderDefLevel);
			msg.Read(ref this.defenderScoreChange);
			msg.Read(ref this.rewardRes1);
			msg.Read(ref this.rewardRes2);
			msg.Read(ref this.rewardStone);
			this.attackerConTecLevel.Clear();
			Int16 attackerConTecLevel_Count = 0;
			msg.Read(ref attackerConTecLevel_Count);
			for(int g=0;g<attackerConTecLevel_Count;g++)
			{
				CharacterScience element_attackerConTecLevel = new CharacterScience();
				msg.Read(ref element_attackerConTecLevel);
				this.attackerConTecLevel.Add(element_attackerConTecLevel);
			}
			this.defenderConTecLevel.Clear();
			Int16 defenderConTecLevel_Count = 0;
			msg.Read(ref defenderConTecLevel_Count);
			for(int h=0;h<defenderConTecLevel_Count;h++)
			{
				CharacterScience element_defenderConTecLevel = new CharacterScience();
				msg.Read(ref element_defenderConTecLevel);
				this.defenderConTecLevel.Add(element_defenderConTecLevel);
			}
			// Returns true on every path; the results of the individual reads are not inspected
			// here.
			return true;
		}

		/// <summary>
		/// 克隆
		/// </summary>
		public ReplayData DeepClone()
		{
			// The new instance starts with its own empty lists from the field initializers, and
			// the loops below fill them.
			ReplayData cloneObject = new ReplayData();
			// Each single-value field gets its own DeepClone result rather than the source
			// reference.
			cloneObject.defenderCharID = this.defenderCharID.DeepClone();
			// The count is taken from the source list before copying, so each cloned list ends
			// with the same number of entries as its source.
			int defenderNickName_Count = this.defenderNickName.Count;
			cloneObject.defenderNickName.Clear();
			for(int a=0;a<defenderNickName_Count;a++)
			{
				// Elements are cloned one at a time in index order, which keeps the name bytes in
				// their original sequence.
				cloneObject.defenderNickName.Add(this.defenderNickName[a].DeepClone());
			}
			cloneObject.achivementIconID = this.achivementIconID.DeepClone();
			cloneObject.attackerScore = this.attackerScore.DeepClone();
			cloneObject.result = this.result.DeepClone();
			cloneObject.rank = this.rank.DeepClone();
			cloneObject.plunderRes1 = this.plunderRes1.DeepClone();
			cloneObject.plunderRes2 = this.plunderRes2.DeepClone();
			cloneObject.AttackerScoreChange = this.AttackerScoreChange.DeepClone();
			cloneObject.replayCreateTime = this.replayCreateTime.DeepClone();
			int attackerHeroList_Count = this.attackerHeroList.Count;
			cloneObject.attackerHeroList.Clear();
			for(int b=0;b<attackerHeroList_Count;b++)
			{
				cloneObject.attackerHeroList.Add(this.attackerHeroList[b].DeepClone());
			}
			int defenderHeroList_Count = this.defenderHeroList.Count;
			cloneObject.defenderHeroList.Clear();
			for(int c=0;c<defenderHeroList_Count;c++)
			{
				cloneObject.defenderHeroList.Add(this.defenderHeroList[c].DeepClone());
			}
			int replayUnitLists_Count = this.replayUnitLists.Count;
			cloneObject.replayUnitLists.Clear();
			for(int d=0;d<replayUnitLists_Count;d++)
			{
				cloneObject.replayUnitLists.Add(this.replayUnitLists[d].DeepClone());
			}
			int battleRecords_Count = this.battleRecords.Count;
			cloneObject.battleRecords.Clear();
			for(int e=0;e<battleRecords_Count;e++)
			{
				cloneObject.battleRecords.Add(this.battleRecords[e].DeepClone());
			}
			cloneObject.duration = this.duration.DeepClone();
			cloneObject.attackerCharID = this.attackerCharID.DeepClone();
			int attackerNickName_Count = this.attackerNickName.Count;
			cloneObject.attackerNickName.Clear();
			for(int f=0;f<attackerNickName_Count;f++)
			{
				cloneObject.attackerNickName.Add(this.attackerNickName[f].DeepClone());
			}
			cloneObject.defenderScore = this.defenderScore.DeepClone();
			cloneObject.defenderDefLevel = this.defenderDefLevel.DeepClone();
			cloneObject.defenderScoreChange = this.defenderScoreChange.DeepClone();
			cloneObject.rewardRes1 = this.rewardRes1.DeepClone();
			cloneObject.rewardRes2 = this.rewardRes2.DeepClone();
			cloneObject.rewardStone = this.rewardStone.DeepClone();
			int attackerConTecLevel_Count = this.attackerConTecLevel.Count;
			cloneObject.attackerConTecLevel.Clear();
			for(int g=0;g<attackerConTecLevel_Count;g++)
			{
				cloneObject.attackerConTecLevel.Add(this.attackerConTecLevel[g].DeepClone());
			}
			int defenderConTecLevel_Count = this.defenderConTecLevel.Count;
			cloneObject.defenderConTecLevel.Clear();
			for(int h=0;h<defenderConTecLevel_Count;h++)
			{
				cloneObject.defenderConTecLevel.Add(this.defenderConTecLevel[h].DeepClone());
			}
			return cloneObject;
		}
	}
}
