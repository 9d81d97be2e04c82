/*
 * Holds one building-type and limit pair and writes it as a DWORD then a WORD. ReadFromMsg reads
 * the same two fields in that order, and DeepClone copies both.
 */
using inch;

namespace inch.dramevo
{
	public class BuildNumberLvInfo : ProtocolBase 
	{
		public DWORD buildingType = new DWORD();	//建筑ID
		public WORD buildingLv = new WORD();	//修建限制个数

		public BuildNumberLvInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( buildingType );
			msg.Write<WORD>( buildingLv );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref buildingType);
			msg.Read<WORD>(ref buildingLv);
			return true;
		}

		public BuildNumberLvInfo DeepClone()
		{
			BuildNumberLvInfo result = new BuildNumberLvInfo();

			result.buildingType = buildingType.DeepClone();
			result.buildingLv = buildingLv.DeepClone();

			return result;
		}
	}
}
