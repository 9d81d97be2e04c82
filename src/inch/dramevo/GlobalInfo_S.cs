/*
 * A record of two WOORD-typed fields around a ProtoString, sent and received in declaration order.
 * DeepClone clones each field, Name included.
 */
namespace inch.dramevo
{
	public class GlobalInfo_S : ProtocolBase
	{
		public WORD id = new WORD();										// 游戏全局参数编号 [null,65534) 主键(PrimaryKey)
		public ProtoString Name = new ProtoString();						// 全局参数名称
		public WORD Value = new WORD();										// 全局参数值

		public GlobalInfo_S() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(Name);
			 msg.Write(Value);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 // Name sits between id and Value on the wire, so Value is read only after Name has
			 // been consumed.
			 msg.Read(ref Name);
			 msg.Read(ref Value);
			return true;
		}

		public GlobalInfo_S DeepClone(){
			return new GlobalInfo_S
			{
				id = this.id.DeepClone(),
				Name = this.Name.DeepClone(),
				Value = this.Value.DeepClone()
			};
		}
	}
}
