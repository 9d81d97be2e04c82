/*
 * One laboratory level's row: six fields put on the wire in declaration order and read back in
 * that same order. WriteToMsg, ReadFromMsg and the field list must therefore change together.
 */
namespace inch.dramevo
{
	/// <summary>
	/// Client row of one laboratory level, laid out like the server's LaboratoryLvInfo.
	/// </summary>
	public class LaboratoryBuildLvInfoC : ProtocolBase
	{
		public DWORD skillID = new DWORD();
		public BYTE skillLevel = new BYTE();
		public BYTE resType = new BYTE();
		public DWORD needResNum = new DWORD();
		public DWORD needTime = new DWORD();
		public DWORD timeEveryDiamand = new DWORD();

		public LaboratoryBuildLvInfoC() : base()
		{
		}

		/// <summary>
		/// Swapping two writes shifts every later field for the reader, which expects this exact
		/// order.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(skillID);
			msg.Write<BYTE>(skillLevel);
			msg.Write<BYTE>(resType);
			msg.Write<DWORD>(needResNum);
			msg.Write<DWORD>(needTime);
			msg.Write<DWORD>(timeEveryDiamand);
		}

		/// <summary>
		/// Always returns true; a truncated row throws from NetMsg midway, leaving the fields
		/// already read overwritten.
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
		/// Each field gets its own wrapper, so setting a value on the clone leaves this row
		/// unchanged.
		/// </summary>
		public LaboratoryBuildLvInfoC DeepClone()
		{
			LaboratoryBuildLvInfoC result = new LaboratoryBuildLvInfoC();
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
