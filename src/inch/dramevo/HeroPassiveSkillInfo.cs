/*
 * Describes one passive skill slot of a hero owned by a role. RoleID and heroInstanceId locate the
 * hero, while pskillSlotId, pskillId and pskillLevel give the slot, skill and level. Write and
 * read walk the five fields in the same order, and DeepClone copies each one.
 */
namespace inch.dramevo
{
	public class HeroPassiveSkillInfo : ProtocolBase
	{
		public DWORD RoleID = new DWORD();
		public DWORD heroInstanceId = new DWORD();
		public BYTE pskillSlotId = new BYTE();
		public WORD pskillId = new WORD();
		public BYTE pskillLevel = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.RoleID );
			msg.Write( this.heroInstanceId );
			msg.Write( this.pskillSlotId );
			msg.Write( this.pskillId );
			msg.Write( this.pskillLevel );
		}

		/// <summary>
		/// Field order must match WriteToMsg exactly.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.RoleID);
			msg.Read(ref this.heroInstanceId);
			msg.Read(ref this.pskillSlotId);
			msg.Read(ref this.pskillId);
			msg.Read(ref this.pskillLevel);

			return true;
		}
		
		public HeroPassiveSkillInfo DeepClone()
		{
			HeroPassiveSkillInfo copy = new HeroPassiveSkillInfo();
			copy.RoleID = this.RoleID.DeepClone();
			copy.heroInstanceId = this.heroInstanceId.DeepClone();
			copy.pskillSlotId = this.pskillSlotId.DeepClone();
			copy.pskillId = this.pskillId.DeepClone();
			copy.pskillLevel = this.pskillLevel.DeepClone();
			return copy;
		}
	}
}
