namespace inch.dramevo
{
	/// <summary>
	/// A building type and the level of it that a castle level asks for, laid out like the
	/// server's BuildNumberLvInfo.
	/// </summary>
	public class BuildingNumberLvInfoC : ProtocolBase
	{
		public DWORD id = new DWORD();
		public WORD buildNeedLv = new WORD();

		public BuildingNumberLvInfoC() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<DWORD>(id);
			msg.Write<WORD>(buildNeedLv);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<DWORD>(ref id);
			msg.Read<WORD>(ref buildNeedLv);
			return true;
		}

		public BuildingNumberLvInfoC DeepClone()
		{
			BuildingNumberLvInfoC result = new BuildingNumberLvInfoC();
			result.id = id.DeepClone();
			result.buildNeedLv = buildNeedLv.DeepClone();
			return result;
		}
	}
}
