/*
 * Returns a HeroID together with an ErrorType code, written and read in that order. ReadFromMsg
 * dispatches this to CommandFactory after both reads, and DeepClone clones both fields.
 */
namespace inch.dramevo
{
	public class P_MC_RevokeColonize_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 530;
		public HeroID heroID = new HeroID (); 
		public ErrorType code = new ErrorType (); 
		
		public P_MC_RevokeColonize_Ack()
			:base (530, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (heroID);
			msg.Write (code);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// heroID precedes code, matching WriteToMsg.
			msg.Read (ref heroID);
			msg.Read (ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_RevokeColonize_Ack DeepClone()
		{
			P_MC_RevokeColonize_Ack newObj = new P_MC_RevokeColonize_Ack ();
			newObj.heroID = this.heroID.DeepClone();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
