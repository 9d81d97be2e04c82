/*
 * Records a hero skill with skillID, skillLevel and affixID, serialised in that order and copied
 * field by field by DeepClone. It shares the skillID and skillLevel pair with HeroSkillAttr but
 * adds an affixID.
 */
namespace inch.dramevo
{
	public class tempHeroSkill : ProtocolBase
	{
		public SkillID skillID = new SkillID();
		public BYTE skillLevel = new BYTE();
		public WORD affixID = new WORD();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.skillID );
			msg.Write( this.skillLevel );
			msg.Write( this.affixID );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.skillID);
			msg.Read(ref this.skillLevel);
			msg.Read(ref this.affixID);

			return true;
		}
		
		public tempHeroSkill DeepClone()
		{
			tempHeroSkill copy = new tempHeroSkill();
			copy.skillID = this.skillID.DeepClone();
			copy.skillLevel = this.skillLevel.DeepClone();
			copy.affixID = this.affixID.DeepClone();
			return copy;
		}
	}
}
