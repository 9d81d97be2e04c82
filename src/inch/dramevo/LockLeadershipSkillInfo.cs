/*
 * Pairs a BYTE id with a CostInfo. Both travel through a NetMsg with the id first and the cost
 * second, and DeepClone clones both.
 */
namespace inch.dramevo
{
	public class LockLeadershipSkillInfo : ProtocolBase
	{
		public BYTE id = new BYTE();										// 对应的采集节点
		public CostInfo cost = new CostInfo();								// 技能升级消耗

		public LockLeadershipSkillInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(cost);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 // Same order as WriteToMsg: id before cost.
			 msg.Read(ref id);
			 msg.Read(ref cost);
			return true;
		}

		public LockLeadershipSkillInfo DeepClone(){
			return new LockLeadershipSkillInfo
			{
				id = this.id.DeepClone(),
				cost = this.cost.DeepClone()
			};
		}
	}
}
