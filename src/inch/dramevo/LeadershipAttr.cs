/*
 * Places a leadership skill in a slot. slotID, skillID and skillLevel are written and read in that
 * order and copied by DeepClone, and Hero holds these in leadershipSkillVec.
 */
namespace inch.dramevo
{
	public class LeadershipAttr : ProtocolBase
	{
		public BYTE slotID = new BYTE();
		public SkillID skillID = new SkillID();
		public BYTE skillLevel = new BYTE();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.slotID );
			msg.Write( this.skillID );
			msg.Write( this.skillLevel );
		}

		/// <summary>
		/// Always returns true after the three reads.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.slotID);
			msg.Read(ref this.skillID);
			msg.Read(ref this.skillLevel);

			return true;
		}
		
		public LeadershipAttr DeepClone()
		{
			LeadershipAttr copy = new LeadershipAttr();
			copy.slotID = this.slotID.DeepClone();
			copy.skillID = this.skillID.DeepClone();
			copy.skillLevel = this.skillLevel.DeepClone();
			return copy;
		}
	}
}
