/*
 * Holds one alchemy level row: the item and its level, the resource cost, the time and the diamond
 * rate. It is written and read as six fixed fields with no length prefix, so both methods must
 * list them in the same order.
 */
using inch;

namespace inch.dramevo
{
	public class AlchemyLvInfo : ProtocolBase 
	{
		public DWORD itemID = new DWORD();	//物品ID
		public BYTE itemLevel = new BYTE();	//物品等级
		public BYTE resType = new BYTE();	//需要消耗资源类型
		public DWORD needResNum = new DWORD();	//需要消耗资源个数
		public DWORD needTime = new DWORD();	//需要消耗时间
		public DWORD timeEveryDiamand = new DWORD();	//每多少秒收一钻石

		public AlchemyLvInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>( itemID );
			msg.Write<BYTE>( itemLevel );
			msg.Write<BYTE>( resType );
			msg.Write<DWORD>( needResNum );
			msg.Write<DWORD>( needTime );
			msg.Write<DWORD>( timeEveryDiamand );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref itemID);
			msg.Read<BYTE>(ref itemLevel);
			msg.Read<BYTE>(ref resType);
			msg.Read<DWORD>(ref needResNum);
			msg.Read<DWORD>(ref needTime);
			msg.Read<DWORD>(ref timeEveryDiamand);
			return true;
		}

		/// <summary>
		/// Each of the six fields is replaced by its own DeepClone result, not by the field object
		/// from this instance.
		/// </summary>
		public AlchemyLvInfo DeepClone()
		{
			AlchemyLvInfo result = new AlchemyLvInfo();

			result.itemID = itemID.DeepClone();
			result.itemLevel = itemLevel.DeepClone();
			result.resType = resType.DeepClone();
			result.needResNum = needResNum.DeepClone();
			result.needTime = needTime.DeepClone();
			result.timeEveryDiamand = timeEveryDiamand.DeepClone();

			return result;
		}
	}
}
