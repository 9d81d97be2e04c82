namespace inch.dramevo
{
	/// <summary>
	/// Casino row of one level: how many goods it shows, and the diamond costs of a refresh as a
	/// ';'-separated list ("5;10;20") indexed by the refresh count.
	/// </summary>
	public class GamblingBuildInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE rewardNum = new BYTE();
		public ProtoString freshResNum = new ProtoString();

		public GamblingBuildInfoC() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write<BYTE>(rewardNum);
			msg.Write<ProtoString>(freshResNum);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<BYTE>(ref rewardNum);
			msg.Read<ProtoString>(ref freshResNum);
			return true;
		}
	}
}
