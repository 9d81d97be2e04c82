/*
 * Carries one ErrorType code. WriteToMsg writes it. ReadFromMsg returns false if the base read
 * fails, and otherwise reads the code and passes this to CommandFactory. DeepClone clones the
 * code.
 */
namespace inch.dramevo
{
	public class P_MC_RevokeColonized_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 535;
		public ErrorType code = new ErrorType (); 
		
		public P_MC_RevokeColonized_Ntf()
			:base (535, false)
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
		
		public P_MC_RevokeColonized_Ntf DeepClone()
		{
			P_MC_RevokeColonized_Ntf newObj = new P_MC_RevokeColonized_Ntf ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
