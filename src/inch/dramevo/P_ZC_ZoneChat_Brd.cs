/*
 * Pairs a CharBriefInfo with a ChatContent, written and read with briefData first. A successful
 * ReadFromMsg hands this to CommandFactory, and DeepClone clones both fields.
 */
namespace inch.dramevo
{
	public class P_ZC_ZoneChat_Brd : ProtocolBase
	{
		public const ushort PROTO_ID = 240;
		public CharBriefInfo briefData = new CharBriefInfo (); 
		public ChatContent content = new ChatContent (); 
		
		public P_ZC_ZoneChat_Brd()
			:base (240, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (briefData);
			msg.Write (content);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// Reads briefData before content, the order WriteToMsg uses; a false base read returns
			// before either is touched.
			msg.Read (ref briefData);
			msg.Read (ref content);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_ZoneChat_Brd DeepClone()
		{
			P_ZC_ZoneChat_Brd newObj = new P_ZC_ZoneChat_Brd ();
			newObj.briefData = this.briefData.DeepClone();
			newObj.content = this.content.DeepClone();
			return newObj;
		}
	}

}
