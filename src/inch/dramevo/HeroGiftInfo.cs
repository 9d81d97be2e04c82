/*
 * Identifies one hero's gift by RoleID and heroInstanceId and gives its GiftID and GiftLevel, the
 * same pair GiftAttr carries. The four fields go out and come back in declaration order.
 */
namespace inch.dramevo
{
	public class HeroGiftInfo : ProtocolBase
	{
		public DWORD RoleID = new DWORD();
		public DWORD heroInstanceId = new DWORD();
		public WORD GiftID = new WORD();
		public BYTE GiftLevel = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.RoleID );
			msg.Write( this.heroInstanceId );
			msg.Write( this.GiftID );
			msg.Write( this.GiftLevel );
		}

		/// <summary>
		/// Reads must stay in the order WriteToMsg uses.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.RoleID);
			msg.Read(ref this.heroInstanceId);
			msg.Read(ref this.GiftID);
			msg.Read(ref this.GiftLevel);

			return true;
		}
		
		public HeroGiftInfo DeepClone()
		{
			HeroGiftInfo copy = new HeroGiftInfo();
			copy.RoleID = this.RoleID.DeepClone();
			copy.heroInstanceId = this.heroInstanceId.DeepClone();
			copy.GiftID = this.GiftID.DeepClone();
			copy.GiftLevel = this.GiftLevel.DeepClone();
			return copy;
		}
	}
}
