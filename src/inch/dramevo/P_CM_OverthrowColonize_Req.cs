/*
 * Wraps one HeroID for the wire. WriteToMsg writes it, and ReadFromMsg reads it after the base
 * read succeeds and then passes this to CommandFactory. DeepClone clones the HeroID into a new
 * instance.
 */
namespace inch.dramevo
{
	public class P_CM_OverthrowColonize_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 184;
		public HeroID heroID = new HeroID (); 
		
		public P_CM_OverthrowColonize_Req()
			:base (184, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (heroID);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref heroID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_OverthrowColonize_Req DeepClone()
		{
			P_CM_OverthrowColonize_Req newObj = new P_CM_OverthrowColonize_Req ();
			newObj.heroID = this.heroID.DeepClone();
			return newObj;
		}
	}

}
