/*
 * Describes one laboratory research step: the skill and its level, the resource type and amount,
 * the time and the diamond rate. It is carried through a NetMsg as six fixed fields with no length
 * prefix.
 */
using inch;

namespace inch.dramevo
{
	public class LaboratoryLvInfo : ProtocolBase 
	{
		public DWORD skillID = new DWORD();	//技能ID
		public BYTE skillLevel = new BYTE();	//技能等级
		public BYTE resType = new BYTE();	//需要消耗资源类型
		public DWORD needResNum = new DWORD();	//需要消耗资源个数
		public DWORD needTime = new DWORD();	//需要消耗时间
		public DWORD timeEveryDiamand = new DWORD();	//每多少秒收一钻石

		public LaboratoryLvInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( skillID );
			msg.Write<BYTE>( skillLevel );
			msg.Write<BYTE>( resType );
			msg.Write<DWORD>( needResNum );
			msg.Write<DWORD>( needTime );
			msg.Write<DWORD>( timeEveryDiamand );
		}

		/// <summary>
		/// Mirrors WriteToMsg's order of DWORD, BYTE, BYTE, DWORD, DWORD, DWORD, and any change to
		/// that order must be made in both methods.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref skillID);
			msg.Read<BYTE>(ref skillLevel);
			msg.Read<BYTE>(ref resType);
			msg.Read<DWORD>(ref needResNum);
			msg.Read<DWORD>(ref needTime);
			msg.Read<DWORD>(ref timeEveryDiamand);
			return true;
		}

		/// <summary>
		/// Each field in the new row comes from that field's DeepClone.
		/// </summary>
		public LaboratoryLvInfo DeepClone()
		{
			LaboratoryLvInfo result = new LaboratoryLvInfo();

			result.skillID = skillID.DeepClone();
			result.skillLevel = skillLevel.DeepClone();
			result.resType = resType.DeepClone();
			result.needResNum = needResNum.DeepClone();
			result.needTime = needTime.DeepClone();
			result.timeEveryDiamand = timeEveryDiamand.DeepClone();

			return result;
		}
	}
}
