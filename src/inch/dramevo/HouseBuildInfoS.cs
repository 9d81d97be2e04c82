/*
 * Carries a house building's id and population increase as a BYTE then a WORD. ReadFromMsg reads
 * them back in that order, and DeepClone copies both into a new instance.
 */
using inch;

namespace inch.dramevo
{
	public class HouseBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public WORD population = new WORD();	//增加人口

		public HouseBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<WORD>( population );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<WORD>(ref population);
			return true;
		}

		public HouseBuildInfoS DeepClone()
		{
			HouseBuildInfoS result = new HouseBuildInfoS();

			result.id = id.DeepClone();
			result.population = population.DeepClone();

			return result;
		}
	}
}
