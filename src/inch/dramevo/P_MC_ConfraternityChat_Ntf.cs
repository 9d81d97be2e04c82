/*
 * Pairs a CharBriefInfo with a ChatContent. WriteToMsg writes briefData then content, and
 * ReadFromMsg reads them in the same order and then hands this to CommandFactory. DeepClone clones
 * both.
 */
namespace inch.dramevo
{
	public class P_MC_ConfraternityChat_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 243;
		public CharBriefInfo briefData = new CharBriefInfo (); 
		public ChatContent content = new ChatContent (); 
		
		public P_MC_ConfraternityChat_Ntf()
			:base (243, false)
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
			
			// briefData is read first because WriteToMsg writes it first.
			msg.Read (ref briefData);
			msg.Read (ref content);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_ConfraternityChat_Ntf DeepClone()
		{
			P_MC_ConfraternityChat_Ntf newObj = new P_MC_ConfraternityChat_Ntf ();
			newObj.briefData = this.briefData.DeepClone();
			newObj.content = this.content.DeepClone();
			return newObj;
		}
	}

}
