/*
 * Carries one airship building's caps over a NetMsg. WriteToMsg emits id, army cap and hero cap in
 * that order, and ReadFromMsg consumes them in the same order. DeepClone builds a new instance
 * whose three fields come from each field's own DeepClone.
 */
using inch;

namespace inch.dramevo
{
	public class AirshipBuildInfoS : ProtocolBase 
	{
		public BYTE id = new BYTE();	//建筑ID
		public WORD allArmyMaxNum = new WORD();	//维护的部队上限（带兵量）
		public WORD allHeroMaxNum = new WORD();	//拥有将领上限

		public AirshipBuildInfoS() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( id );
			msg.Write<WORD>( allArmyMaxNum );
			msg.Write<WORD>( allHeroMaxNum );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<WORD>(ref allArmyMaxNum);
			msg.Read<WORD>(ref allHeroMaxNum);
			return true;
		}

		public AirshipBuildInfoS DeepClone()
		{
			AirshipBuildInfoS result = new AirshipBuildInfoS();

			result.id = id.DeepClone();
			result.allArmyMaxNum = allArmyMaxNum.DeepClone();
			result.allHeroMaxNum = allHeroMaxNum.DeepClone();

			return result;
		}
	}
}
