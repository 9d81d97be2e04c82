/*
 * Carries a single WORD id, which is written to and read back from a NetMsg.
 */
namespace inch.dramevo
{
	public class DialogueInfo : ProtocolBase
	{
		public WORD id = new WORD();

		public DialogueInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>(id);
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref id);
			// Returns true unconditionally, without checking the outcome of the read.
			return true;
		}
	}
}
