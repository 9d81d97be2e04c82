/*
 * Carries one ErrorType code. WriteToMsg writes only that, and ReadFromMsg reads it back after a
 * successful base read and dispatches this to CommandFactory. DeepClone returns a copy with a
 * cloned code.
 */
namespace inch.dramevo
{
	public class P_ZC_BuyWineGoods_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 733;
		public ErrorType code = new ErrorType (); 
		
		public P_ZC_BuyWineGoods_Ack()
			:base (733, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (code);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_BuyWineGoods_Ack DeepClone()
		{
			P_ZC_BuyWineGoods_Ack newObj = new P_ZC_BuyWineGoods_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
