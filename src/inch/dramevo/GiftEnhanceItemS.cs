/*
 * A flat three-field record. WriteToMsg and ReadFromMsg move the fields through a NetMsg in
 * declaration order, and DeepClone builds a new instance from each field's DeepClone.
 */
namespace inch.dramevo
{
	public class GiftEnhanceItemS : ProtocolBase
	{
		public WORD id = new WORD();										// 对应buff
		public BYTE CalcType = new BYTE();									// 对应calctype
		public WORD Val = new WORD();										// 万分之

		public GiftEnhanceItemS() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(CalcType);
			 msg.Write(Val);
		}

		/// <summary>
		/// Mirrors WriteToMsg's order. Returns true once all three reads have run, since no read
		/// result is inspected.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref CalcType);
			 msg.Read(ref Val);
			return true;
		}

		public GiftEnhanceItemS DeepClone(){
			return new GiftEnhanceItemS
			{
				id = this.id.DeepClone(),
				CalcType = this.CalcType.DeepClone(),
				Val = this.Val.DeepClone()
			};
		}
	}
}
