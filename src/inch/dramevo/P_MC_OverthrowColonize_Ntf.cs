/*
 * Carries one HeroID, ColonizeHeroID. WriteToMsg writes it, and ReadFromMsg reads it after a
 * successful base read and then passes this to CommandFactory's UpdateProcessCmd. DeepClone clones
 * it. A false base read returns false without touching ColonizeHeroID.
 */
namespace inch.dramevo
{
	public class P_MC_OverthrowColonize_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 188;
		public HeroID ColonizeHeroID = new HeroID (); 
		
		public P_MC_OverthrowColonize_Ntf()
			:base (188, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (ColonizeHeroID);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref ColonizeHeroID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_OverthrowColonize_Ntf DeepClone()
		{
			P_MC_OverthrowColonize_Ntf newObj = new P_MC_OverthrowColonize_Ntf ();
			newObj.ColonizeHeroID = this.ColonizeHeroID.DeepClone();
			return newObj;
		}
	}

}
