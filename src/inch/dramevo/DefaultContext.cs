/*
 * Holds three values, reason, moduleType and protoID, that travel as a fixed sequence. WriteToMsg
 * and ReadFromMsg use the same order, and DeepClone copies each value into a new object.
 */
namespace inch.dramevo
{
	public class DefaultContext : ProtocolBase
	{
		public BYTE reason = new BYTE();
		public BYTE moduleType = new BYTE();
		public WORD protoID = new WORD();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.reason );
			msg.Write( this.moduleType );
			msg.Write( this.protoID );
		}

		/// <summary>
		/// Always reports success.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.reason);
			msg.Read(ref this.moduleType);
			msg.Read(ref this.protoID);

			return true;
		}
		
		public DefaultContext DeepClone()
		{
			DefaultContext copy = new DefaultContext();
			copy.reason = this.reason.DeepClone();
			copy.moduleType = this.moduleType.DeepClone();
			copy.protoID = this.protoID.DeepClone();
			return copy;
		}
	}
}
