/*
 * A flat four-field record of one BYTE id, one BYTE type and two DWORDs. WriteToMsg and
 * ReadFromMsg use declaration order, and DeepClone rebuilds the record through each field's
 * DeepClone.
 */
namespace inch.dramevo
{
	public class MatchConsume_S : ProtocolBase
	{
		public BYTE id = new BYTE();										// 序号 [null,254) 主键(PrimaryKey)
		public BYTE resType = new BYTE();									// 资源类型
		public DWORD resID = new DWORD();									// 资源ID
		public DWORD resNum = new DWORD();									// 数量

		public MatchConsume_S() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(resType);
			 msg.Write(resID);
			 msg.Write(resNum);
		}

		/// <summary>
		/// Must match WriteToMsg exactly, or resID and resNum land in the wrong fields.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref resType);
			 msg.Read(ref resID);
			 msg.Read(ref resNum);
			return true;
		}

		public MatchConsume_S DeepClone(){
			return new MatchConsume_S
			{
				id = this.id.DeepClone(),
				resType = this.resType.DeepClone(),
				resID = this.resID.DeepClone(),
				resNum = this.resNum.DeepClone()
			};
		}
	}
}
