/*
 * Carries a HeroID followed by a BYTE count, and WriteToMsg and ReadFromMsg handle them in that
 * same order. ReadFromMsg dispatches this to CommandFactory once both are read.
 */
namespace inch.dramevo
{
	public class P_CM_TakeColonizeAward_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 518;
		public HeroID heroID = new HeroID (); 
		public BYTE count = new BYTE (); 
		
		public P_CM_TakeColonizeAward_Req()
			:base (518, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (heroID);
			msg.Write (count);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// Reads in the order WriteToMsg writes: heroID, then count.
			msg.Read (ref heroID);
			msg.Read (ref count);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CM_TakeColonizeAward_Req DeepClone()
		{
			P_CM_TakeColonizeAward_Req newObj = new P_CM_TakeColonizeAward_Req ();
			newObj.heroID = this.heroID.DeepClone();
			newObj.count = this.count.DeepClone();
			return newObj;
		}
	}

}
