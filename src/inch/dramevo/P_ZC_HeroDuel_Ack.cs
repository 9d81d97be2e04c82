/*
 * Holds only an ErrorType code. WriteToMsg writes it, ReadFromMsg reads it back after a successful
 * base read and then dispatches this to CommandFactory, and DeepClone clones it.
 */
namespace inch.dramevo
{
	public class P_ZC_HeroDuel_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 124;
		public ErrorType code = new ErrorType (); 
		
		public P_ZC_HeroDuel_Ack()
			:base (124, false)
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
		
		public P_ZC_HeroDuel_Ack DeepClone()
		{
			P_ZC_HeroDuel_Ack newObj = new P_ZC_HeroDuel_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
