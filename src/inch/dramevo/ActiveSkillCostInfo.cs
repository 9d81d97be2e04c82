/*
 * Carries one active skill's cost entry: an id, a required evolution level and a CostInfo. All
 * three are written and read in that same order, and DeepClone copies each field into a fresh
 * instance.
 */
namespace inch.dramevo
{
	public class ActiveSkillCostInfo : ProtocolBase
	{
		public DWORD id = new DWORD();
		public BYTE needEvolutionLevel = new BYTE();
		public CostInfo cost = new CostInfo();

		
			/// <summary>
			/// Field order here must match ReadFromMsg.
			/// </summary>
			public override void WriteToMsg( NetMsg msg )
		{
			msg.Write( this.id );
			msg.Write( this.needEvolutionLevel );
			msg.Write( this.cost );
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			msg.Read(ref this.id);
			msg.Read(ref this.needEvolutionLevel);
			msg.Read(ref this.cost);

			return true;
		}
		
		public ActiveSkillCostInfo DeepClone()
		{
			ActiveSkillCostInfo copy = new ActiveSkillCostInfo();
			copy.id = this.id.DeepClone();
			copy.needEvolutionLevel = this.needEvolutionLevel.DeepClone();
			copy.cost = this.cost.DeepClone();
			return copy;
		}
	}
}
