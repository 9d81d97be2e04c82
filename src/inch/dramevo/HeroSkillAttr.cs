/*
 * Carries one hero skill entry: a skillID, its level and three addition values. The fields are
 * serialised in declaration order and copied one by one by DeepClone, and Hero keeps a list of
 * these in skillVec.
 */
namespace inch.dramevo
{
	public class HeroSkillAttr : ProtocolBase
	{
		public SkillID skillID = new SkillID();
		public BYTE skillLevel = new BYTE();
		/// <summary>
		/// The three WORD values are sent as they are; this class does not relate
		/// singleAdditionValue, sumAdditionValue and AdditionRate to each other.
		/// </summary>
		public WORD singleAdditionValue = new WORD();
		public WORD sumAdditionValue = new WORD();
		public WORD AdditionRate = new WORD();

		
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.skillID );
			msg.Write( this.skillLevel );
			msg.Write( this.singleAdditionValue );
			msg.Write( this.sumAdditionValue );
			msg.Write( this.AdditionRate );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.skillID);
			msg.Read(ref this.skillLevel);
			msg.Read(ref this.singleAdditionValue);
			msg.Read(ref this.sumAdditionValue);
			msg.Read(ref this.AdditionRate);

			return true;
		}
		
		public HeroSkillAttr DeepClone()
		{
			HeroSkillAttr copy = new HeroSkillAttr();
			copy.skillID = this.skillID.DeepClone();
			copy.skillLevel = this.skillLevel.DeepClone();
			copy.singleAdditionValue = this.singleAdditionValue.DeepClone();
			copy.sumAdditionValue = this.sumAdditionValue.DeepClone();
			copy.AdditionRate = this.AdditionRate.DeepClone();
			return copy;
		}
	}
}
