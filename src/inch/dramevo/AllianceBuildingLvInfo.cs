/*
 * Holds one level row of an alliance building: its level, the required prior-building level, the
 * resource type and the cost. It crosses a NetMsg as four fixed fields with no count or tag.
 */
using inch;

namespace inch.dramevo
{
	public class AllianceBuildingLvInfo : ProtocolBase 
	{
		public BYTE Level = new BYTE();	//等级
		public BYTE NeedPreLv = new BYTE();	//前置建筑等级
		public BYTE resType = new BYTE();	//资源类型
		public DWORD CostResNum = new DWORD();	//消耗资源数量

		public AllianceBuildingLvInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>( Level );
			msg.Write<BYTE>( NeedPreLv );
			msg.Write<BYTE>( resType );
			msg.Write<DWORD>( CostResNum );
		}

		/// <summary>
		/// Reads back in the exact order WriteToMsg writes: BYTE, BYTE, BYTE, then DWORD.
		/// Reordering either method shifts every later field.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref Level);
			msg.Read<BYTE>(ref NeedPreLv);
			msg.Read<BYTE>(ref resType);
			msg.Read<DWORD>(ref CostResNum);
			return true;
		}

		public AllianceBuildingLvInfo DeepClone()
		{
			AllianceBuildingLvInfo result = new AllianceBuildingLvInfo();

			result.Level = Level.DeepClone();
			result.NeedPreLv = NeedPreLv.DeepClone();
			result.resType = resType.DeepClone();
			result.CostResNum = CostResNum.DeepClone();

			return result;
		}
	}
}
