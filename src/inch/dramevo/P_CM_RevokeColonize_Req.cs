/*
 * Carries one HeroID, ColonizeHeroID. WriteToMsg writes it, ReadFromMsg reads it back and then
 * dispatches this to CommandFactory, and DeepClone clones it.
 */
namespace inch.dramevo
{
	public class P_CM_RevokeColonize_Req : ProtocolBase
	{
		/// <summary>
		/// Kept equal to the literal 531 passed to the base constructor, so change both together.
		/// </summary>
		public const ushort PROTO_ID = 531;
		public HeroID ColonizeHeroID = new HeroID (); 
		
		public P_CM_RevokeColonize_Req()
			:base (531, false)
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
		
		public P_CM_RevokeColonize_Req DeepClone()
		{
			P_CM_RevokeColonize_Req newObj = new P_CM_RevokeColonize_Req ();
			newObj.ColonizeHeroID = this.ColonizeHeroID.DeepClone();
			return newObj;
		}
	}

}
