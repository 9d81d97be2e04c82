/*
 * Carries one ChatContent. WriteToMsg writes it, and ReadFromMsg reads it after a successful base
 * read and then passes this to CommandFactory's UpdateProcessCmd. DeepClone clones content instead
 * of sharing it.
 */
namespace inch.dramevo
{
	public class P_CZ_ZoneChat_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 242;
		public ChatContent content = new ChatContent (); 
		
		public P_CZ_ZoneChat_Req()
			:base (242, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (content);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref content);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_ZoneChat_Req DeepClone()
		{
			P_CZ_ZoneChat_Req newObj = new P_CZ_ZoneChat_Req ();
			newObj.content = this.content.DeepClone();
			return newObj;
		}
	}

}
