/*
 * Carries an ErrorType code and, only when that code is zero, a HeroID and a TIME_SEC start time.
 * ReadFromMsg applies the same test before dispatching this to CommandFactory.
 */
namespace inch.dramevo
{
	public class P_ZC_Colonize_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 519;
		public ErrorType code = new ErrorType (); 
		public HeroID heroID = new HeroID (); 
		public TIME_SEC startTime = new TIME_SEC (); 
		
		public P_ZC_Colonize_Ack()
			:base (519, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (code);
			// A nonzero code sends the code alone; heroID and startTime follow only when it is
			// zero.
			if (code.GetValue () == 0) {
				msg.Write (heroID);
			}
			
			if (code.GetValue () == 0) {
				msg.Write (startTime);
			}
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref code);
			// On a nonzero code, heroID and startTime are not read and keep their previous values.
			if (code.GetValue () == 0) {
				msg.Read (ref heroID);
			}
			
			if (code.GetValue () == 0) {
				msg.Read (ref startTime);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_Colonize_Ack DeepClone()
		{
			P_ZC_Colonize_Ack newObj = new P_ZC_Colonize_Ack ();
			newObj.code = this.code.DeepClone();
			newObj.heroID = this.heroID.DeepClone();
			newObj.startTime = this.startTime.DeepClone();
			return newObj;
		}
	}

}
