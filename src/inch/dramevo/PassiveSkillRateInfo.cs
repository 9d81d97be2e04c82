/*
 * A flat four-field record of two BYTEs followed by two WORDs. It is serialized and read in
 * declaration order, and DeepClone copies each field through its DeepClone.
 */
namespace inch.dramevo
{
	public class PassiveSkillRateInfo : ProtocolBase
	{
		public BYTE id = new BYTE();										// 每行一个被动技能池
		public BYTE needEvolve = new BYTE();								// 解锁阶段
		public WORD normalRate = new WORD();								// 解锁概率
		public WORD luckyStoneRate = new WORD();							// 替制品概率

		public PassiveSkillRateInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(needEvolve);
			 msg.Write(normalRate);
			 msg.Write(luckyStoneRate);
		}

		/// <summary>
		/// Mirrors WriteToMsg. The two BYTEs come first, so the WORD reads start only after both
		/// have been consumed.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref needEvolve);
			 msg.Read(ref normalRate);
			 msg.Read(ref luckyStoneRate);
			return true;
		}

		public PassiveSkillRateInfo DeepClone(){
			return new PassiveSkillRateInfo
			{
				id = this.id.DeepClone(),
				needEvolve = this.needEvolve.DeepClone(),
				normalRate = this.normalRate.DeepClone(),
				luckyStoneRate = this.luckyStoneRate.DeepClone()
			};
		}
	}
}
