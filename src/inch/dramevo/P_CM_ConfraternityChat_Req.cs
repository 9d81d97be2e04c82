/*
 * Serializes a single ChatContent. WriteToMsg writes it. ReadFromMsg reads it back only after
 * base.ReadFromMsg succeeds, then hands this object to CommandFactory's UpdateProcessCmd.
 * DeepClone returns a copy whose content is cloned rather than shared.
 */
namespace inch.dramevo
{
	public class P_CM_ConfraternityChat_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 255;
		public ChatContent content = new ChatContent (); 
		
		public P_CM_ConfraternityChat_Req()
			:base (255, false)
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
		
		public P_CM_ConfraternityChat_Req DeepClone()
		{
			P_CM_ConfraternityChat_Req newObj = new P_CM_ConfraternityChat_Req ();
			newObj.content = this.content.DeepClone();
			return newObj;
		}
	}

}
