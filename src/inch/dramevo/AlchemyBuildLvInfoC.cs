namespace inch.dramevo
{
	/// <summary>
	/// Client row of one alchemy level, laid out like the server's AlchemyLvInfo.
	/// </summary>
	public class AlchemyBuildLvInfoC : ProtocolBase
	{
		public DWORD itemID = new DWORD();
		public BYTE itemLevel = new BYTE();
		public BYTE resType = new BYTE();
		public DWORD needResNum = new DWORD();
		public DWORD needTime = new DWORD();
		public DWORD timeEveryDiamand = new DWORD();

		public AlchemyBuildLvInfoC() : base()
		{
		}

		/// <summary>
		/// The fields are written in this order, and ReadFromMsg must read them back in the same
		/// order.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(itemID);
			msg.Write<BYTE>(itemLevel);
			msg.Write<BYTE>(resType);
			msg.Write<DWORD>(needResNum);
			msg.Write<DWORD>(needTime);
			msg.Write<DWORD>(timeEveryDiamand);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref itemID);
			msg.Read<BYTE>(ref itemLevel);
			msg.Read<BYTE>(ref resType);
			msg.Read<DWORD>(ref needResNum);
			msg.Read<DWORD>(ref needTime);
			msg.Read<DWORD>(ref timeEveryDiamand);
			// Always reports success, whatever the reads produced.
			return true;
		}

		/// <summary>
		/// Each field is cloned, so the copy shares no value object with this row.
		/// </summary>
		public AlchemyBuildLvInfoC DeepClone()
		{
			AlchemyBuildLvInfoC result = new AlchemyBuildLvInfoC();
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
