/*
 * Carries one ErrorType code. WriteToMsg writes it, and ReadFromMsg reads it once base.ReadFromMsg
 * succeeds and then passes this to CommandFactory's UpdateProcessCmd. DeepClone clones the code
 * into a new instance.
 */
namespace inch.dramevo
{
	public class P_ZC_EmployUnit_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 494;
		public ErrorType code = new ErrorType (); 
		
		public P_ZC_EmployUnit_Ack()
			:base (494, false)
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
		
		public P_ZC_EmployUnit_Ack DeepClone()
		{
			P_ZC_EmployUnit_Ack newObj = new P_ZC_EmployUnit_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
