/*
 * Reports a zone's session handle together with its maximum and current player counts, both WORD
 * values. The three fields are written and read in that order and copied field by field by
 * DeepClone.
 */
namespace inch.dramevo
{
	public class ZoneLoginInfo : ProtocolBase
	{
		public SessionHandle sessionHandle = new SessionHandle();
		public WORD maxPlayers = new WORD();
		public WORD currentPlayers = new WORD();

		public ZoneLoginInfo()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(sessionHandle);
			msg.Write(maxPlayers);
			msg.Write(currentPlayers);
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref sessionHandle);
			msg.Read(ref maxPlayers);
			msg.Read(ref currentPlayers);
			return true;
		}

		public ZoneLoginInfo DeepClone()
		{
			ZoneLoginInfo other = new ZoneLoginInfo();
			other.sessionHandle = sessionHandle.DeepClone();
			other.maxPlayers = maxPlayers.DeepClone();
			other.currentPlayers = currentPlayers.DeepClone();
			return other;
		}

	}
}
