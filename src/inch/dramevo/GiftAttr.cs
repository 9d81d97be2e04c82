/*
 * Pairs a gift id with its level, written and read as GiftID then GiftLevel; DeepClone copies both
 * into a new instance.
 */
namespace inch.dramevo
{
	public class GiftAttr : ProtocolBase
	{
		public WORD GiftID = new WORD();
		public BYTE GiftLevel = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.GiftID );
			msg.Write( this.GiftLevel );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.GiftID);
			msg.Read(ref this.GiftLevel);

			return true;
		}
		
		public GiftAttr DeepClone()
		{
			GiftAttr copy = new GiftAttr();
			copy.GiftID = this.GiftID.DeepClone();
			copy.GiftLevel = this.GiftLevel.DeepClone();
			return copy;
		}
	}
}
