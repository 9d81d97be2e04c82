/*
 * A flat record of eighteen fields with no lists, so its wire form is every field back to back in
 * declaration order. WriteToMsg and ReadFromMsg walk that same order. DeepClone builds a new
 * instance through an object initializer that clones each field. Adding a field means touching all
 * three methods at the matching position.
 */
namespace inch.dramevo
{
	public class HeroExclusiveInfo : ProtocolBase
	{
		public WORD id = new WORD();										// 英雄ID
		public DWORD name = new DWORD();									// 名称ID
		public BYTE evolveStage = new BYTE();								// 进化第几阶
		public BYTE leadershipRest = new BYTE();							// 领导力休息池
		public WORD maxLv = new WORD();
		public WORD enhanceMaxCount = new WORD();
		public BYTE enhanceID = new BYTE();
		public BYTE leadershipPoolID = new BYTE();
		public BYTE restID = new BYTE();
		public WORD normalSkillId = new WORD();								// 平A技能ID
		public WORD InitiativeSkillId = new WORD();
		public WORD PassiveSkillId = new WORD();
		public WORD leadershipSkillId = new WORD();							// 领导力技能ID
		public WORD leaderSoltID = new WORD();								// 首领位置与舔包数量ID
		public WORD minRadLE = new WORD();
		public WORD maxRadLE = new WORD();
		public WORD moveSpeed = new WORD();									// 移动速度表现用
		public WORD model = new WORD();										// 模型编号对应资源表用


		public HeroExclusiveInfo() {}

		/// <summary>
		/// This sequence is the contract with the reader. Moving a single Write shifts every later
		/// field, and the reading side then misaligns from that point on.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(name);
			 msg.Write(evolveStage);
			 msg.Write(leadershipRest);
			 msg.Write(maxLv);
			 msg.Write(enhanceMaxCount);
			 msg.Write(enhanceID);
			 msg.Write(leadershipPoolID);
			 msg.Write(restID);
			 msg.Write(normalSkillId);
			 msg.Write(InitiativeSkillId);
			 msg.Write(PassiveSkillId);
			 msg.Write(leadershipSkillId);
			 msg.Write(leaderSoltID);
			 msg.Write(minRadLE);
			 msg.Write(maxRadLE);
			 msg.Write(moveSpeed);
			 msg.Write(model);
		}

		/// <summary>
		/// Mirrors WriteToMsg one to one. The result is true once all eighteen reads have run,
		/// since no read result is inspected.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref name);
			 msg.Read(ref evolveStage);
			 msg.Read(ref leadershipRest);
			 msg.Read(ref maxLv);
			 msg.Read(ref enhanceMaxCount);
			 msg.Read(ref enhanceID);
			 msg.Read(ref leadershipPoolID);
			 msg.Read(ref restID);
			 msg.Read(ref normalSkillId);
			 msg.Read(ref InitiativeSkillId);
			 msg.Read(ref PassiveSkillId);
			 msg.Read(ref leadershipSkillId);
			 msg.Read(ref leaderSoltID);
			 msg.Read(ref minRadLE);
			 msg.Read(ref maxRadLE);
			 msg.Read(ref moveSpeed);
			 msg.Read(ref model);
			return true;
		}
		
		/// <summary>
		/// Each field is assigned its own DeepClone result rather than the source's reference.
		/// </summary>
		public HeroExclusiveInfo DeepClone(){
			return new HeroExclusiveInfo
			{
				id = this.id.DeepClone(),
				name = this.name.DeepClone(),
				evolveStage = this.evolveStage.DeepClone(),
				leadershipRest = this.leadershipRest.DeepClone(),
				maxLv = this.maxLv.DeepClone(),
				enhanceMaxCount = this.enhanceMaxCount.DeepClone(),
				enhanceID = this.enhanceID.DeepClone(),
				leadershipPoolID = this.leadershipPoolID.DeepClone(),
				restID = this.restID.DeepClone(),
				normalSkillId = this.normalSkillId.DeepClone(),
				InitiativeSkillId = this.InitiativeSkillId.DeepClone(),
				PassiveSkillId = this.PassiveSkillId.DeepClone(),
				leadershipSkillId = this.leadershipSkillId.DeepClone(),
				leaderSoltID = this.leaderSoltID.DeepClone(),
				minRadLE = this.minRadLE.DeepClone(),
				maxRadLE = this.maxRadLE.DeepClone(),
				moveSpeed = this.moveSpeed.DeepClone(),
				model = this.model.DeepClone()
			};
		}
	}
}
