/*
 * Carries one ErrorType code in reply. WriteToMsg writes it alone, and ReadFromMsg reads it after
 * base.ReadFromMsg succeeds and then hands this to CommandFactory's UpdateProcessCmd. DeepClone
 * clones it.
 */
namespace inch.dramevo
{
	public class P_MC_TakeColonizeAward_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 513;
		public ErrorType code = new ErrorType (); 
		
		public P_MC_TakeColonizeAward_Ack()
			:base (513, false)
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
		
		public P_MC_TakeColonizeAward_Ack DeepClone()
		{
			P_MC_TakeColonizeAward_Ack newObj = new P_MC_TakeColonizeAward_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
