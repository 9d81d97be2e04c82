namespace inch.dramevo
{
	/// <summary>
	/// Black market row of one level: goods slots, seconds between refreshes, and seconds of
	/// waiting one diamond buys.
	/// </summary>
	public class BlackMarketBuildInfoC : ProtocolBase
	{
		public BYTE id = new BYTE();
		public BYTE slotMaxNum = new BYTE();
		public DWORD refreshTime = new DWORD();
		public WORD timeEveryDiamand = new WORD();

		public BlackMarketBuildInfoC() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<BYTE>(id);
			msg.Write<BYTE>(slotMaxNum);
			msg.Write<DWORD>(refreshTime);
			msg.Write<WORD>(timeEveryDiamand);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<BYTE>(ref id);
			msg.Read<BYTE>(ref slotMaxNum);
			msg.Read<DWORD>(ref refreshTime);
			msg.Read<WORD>(ref timeEveryDiamand);
			return true;
		}
	}
}
