/*
 * A three-field record that WriteToMsg writes into a NetMsg and ReadFromMsg fills back in the same
 * field order. DeepClone copies it field by field.
 */
namespace inch.dramevo
{
	public class CurrencyInfoS : ProtocolBase
	{
		public WORD id = new WORD();										// 货币ID
		public BYTE type = new BYTE();
		public BYTE index = new BYTE();

		public CurrencyInfoS() {}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(id);
			msg.Write(type);
			msg.Write(index);
		}

		/// <summary>
		/// Reading in any order other than WriteToMsg's would put each value into the wrong field.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref id);
			msg.Read(ref type);
			msg.Read(ref index);
			return true;
		}
		
		public CurrencyInfoS DeepClone(){
			return new CurrencyInfoS
			{
				id = this.id.DeepClone(),
				type = this.type.DeepClone(),
				index = this.index.DeepClone()
			};
		}
	}
}
