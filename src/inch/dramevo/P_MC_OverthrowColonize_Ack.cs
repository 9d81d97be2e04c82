/*
 * Carries a single ErrorType result code. WriteToMsg writes it, ReadFromMsg reads it once
 * base.ReadFromMsg succeeds and then dispatches this to CommandFactory, and DeepClone clones the
 * code.
 */
namespace inch.dramevo
{
	public class P_MC_OverthrowColonize_Ack : ProtocolBase
	{
		/// <summary>
		/// Matches the 186 passed to the base constructor.
		/// </summary>
		public const ushort PROTO_ID = 186;
		public ErrorType code = new ErrorType (); 
		
		public P_MC_OverthrowColonize_Ack()
			:base (186, false)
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
		
		public P_MC_OverthrowColonize_Ack DeepClone()
		{
			P_MC_OverthrowColonize_Ack newObj = new P_MC_OverthrowColonize_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
