/*
 * Carries a DWORD id and a WORD count, written and read in that order. A successful ReadFromMsg
 * passes this to CommandFactory, and DeepClone clones both fields.
 */
namespace inch.dramevo
{
	public class P_CZ_BuyWineGoods_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 734;
		public DWORD id = new DWORD (); 
		public WORD count = new WORD (); 
		
		public P_CZ_BuyWineGoods_Req()
			:base (734, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (id);
			msg.Write (count);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// Reads id before count, matching WriteToMsg; swapping either side would misalign the
			// two values.
			msg.Read (ref id);
			msg.Read (ref count);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_BuyWineGoods_Req DeepClone()
		{
			P_CZ_BuyWineGoods_Req newObj = new P_CZ_BuyWineGoods_Req ();
			newObj.id = this.id.DeepClone();
			newObj.count = this.count.DeepClone();
			return newObj;
		}
	}

}
