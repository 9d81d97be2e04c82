/*
 * A two-BYTE record sent as id then ConsumePt. ReadFromMsg reads the same order, and DeepClone
 * clones both fields.
 */
namespace inch.dramevo
{
	public class SkillPtConsumeS : ProtocolBase
	{
		public BYTE id = new BYTE();										// S类技能可能要给
		public BYTE ConsumePt = new BYTE();									// 消耗技能点数

		public SkillPtConsumeS() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(ConsumePt);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 // Same order as WriteToMsg: id before ConsumePt.
			 msg.Read(ref id);
			 msg.Read(ref ConsumePt);
			return true;
		}

		public SkillPtConsumeS DeepClone(){
			return new SkillPtConsumeS
			{
				id = this.id.DeepClone(),
				ConsumePt = this.ConsumePt.DeepClone()
			};
		}
	}
}
