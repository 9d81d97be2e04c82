/*
 * Pairs one zone-wide chat broadcast message with the time it was recorded.
 */
using inch.dramevo;

public class GlobalChatData
{
	public P_ZC_ZoneChat_Brd msg;
	
	public long chatTime;
	
	public GlobalChatData (P_ZC_ZoneChat_Brd m, long time)
	{
		msg = m;
		chatTime = time;
	}
}
