/*
 * A request with no fields of its own. WriteToMsg adds nothing, ReadFromMsg only runs the base
 * read before dispatching this to CommandFactory, and DeepClone just builds a new instance.
 */
namespace inch.dramevo
{
	public class P_CZ_HeroDuel_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 538;
		
		public P_CZ_HeroDuel_Req()
			:base (538, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_HeroDuel_Req DeepClone()
		{
			P_CZ_HeroDuel_Req newObj = new P_CZ_HeroDuel_Req ();
			return newObj;
		}
	}

}
