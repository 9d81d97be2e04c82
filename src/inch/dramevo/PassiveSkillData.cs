/*
 * Uses the same slotID, skillID and skillLevel layout as LeadershipAttr and serves Hero's
 * exEquipPassiveSkills. The three fields are serialised in order, and DeepClone copies each into a
 * new instance.
 */
namespace inch.dramevo
{
	public class PassiveSkillData : ProtocolBase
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
		/// Reads in the order WriteToMsg writes.
		/// </summary>
		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.slotID);
			msg.Read(ref this.skillID);
			msg.Read(ref this.skillLevel);

			return true;
		}
		
		public PassiveSkillData DeepClone()
		{
			PassiveSkillData copy = new PassiveSkillData();
			copy.slotID = this.slotID.DeepClone();
			copy.skillID = this.skillID.DeepClone();
			copy.skillLevel = this.skillLevel.DeepClone();
			return copy;
		}
	}
}
