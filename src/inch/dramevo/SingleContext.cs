/*
 * Holds just a reason value, written and read on its own, with DeepClone copying it into a new
 * instance; DefaultContext adds moduleType and protoID to the same reason.
 */
namespace inch.dramevo
{
	public class SingleContext : ProtocolBase
	{
		public BYTE reason = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.reason );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.reason);

			return true;
		}
		
		public SingleContext DeepClone()
		{
			SingleContext copy = new SingleContext();
			copy.reason = this.reason.DeepClone();
			return copy;
		}
	}
}
