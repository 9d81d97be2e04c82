/*
 * Carries a CharacterID, a HeroID and a TIME_SEC start time, written and read in that fixed order.
 * A successful ReadFromMsg passes this to CommandFactory, and DeepClone clones all three fields
 * into a new instance. A false base read returns before any field is touched.
 */
namespace inch.dramevo
{
	public class P_MC_Colonized_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 517;
		public CharacterID charID = new CharacterID (); 
		public HeroID heroID = new HeroID (); 
		public TIME_SEC startTime = new TIME_SEC (); 
		
		public P_MC_Colonized_Ntf()
			:base (517, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (charID);
			msg.Write (heroID);
			msg.Write (startTime);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// The order must match WriteToMsg exactly: charID, heroID, startTime.
			msg.Read (ref charID);
			msg.Read (ref heroID);
			msg.Read (ref startTime);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_Colonized_Ntf DeepClone()
		{
			P_MC_Colonized_Ntf newObj = new P_MC_Colonized_Ntf ();
			newObj.charID = this.charID.DeepClone();
			newObj.heroID = this.heroID.DeepClone();
			newObj.startTime = this.startTime.DeepClone();
			return newObj;
		}
	}

}
