/*
 * Holds one HeroID. WriteToMsg writes it. ReadFromMsg stops with false if base.ReadFromMsg fails,
 * and otherwise reads it and hands this to CommandFactory. DeepClone clones it.
 */
namespace inch.dramevo
{
	public class P_CZ_Colonize_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 515;
		public HeroID heroID = new HeroID (); 
		
		public P_CZ_Colonize_Req()
			:base (515, false)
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
		
		public P_CZ_Colonize_Req DeepClone()
		{
			P_CZ_Colonize_Req newObj = new P_CZ_Colonize_Req ();
			newObj.heroID = this.heroID.DeepClone();
			return newObj;
		}
	}

}
