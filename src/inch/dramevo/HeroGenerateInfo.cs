/*
 * Holds an id and an itemID, written and read in that order; DeepClone copies both into a new
 * instance, and ReadFromMsg reports success unconditionally.
 */
namespace inch.dramevo
{
	public class HeroGenerateInfo : ProtocolBase
	{
		public DWORD id = new DWORD();
		public DWORD itemID = new DWORD();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.id );
			msg.Write( this.itemID );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.id);
			msg.Read(ref this.itemID);

			return true;
		}
		
		public HeroGenerateInfo DeepClone()
		{
			HeroGenerateInfo copy = new HeroGenerateInfo();
			copy.id = this.id.DeepClone();
			copy.itemID = this.itemID.DeepClone();
			return copy;
		}
	}
}
