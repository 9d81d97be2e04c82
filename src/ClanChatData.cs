/*
 * Pairs one clan chat notification message with the time it was recorded.
 */
using inch.dramevo;

public class ClanChatData
{
	public P_MC_ConfraternityChat_Ntf msg;
	
	public long chatTime;
	
	public ClanChatData (P_MC_ConfraternityChat_Ntf m, long time)
	{
		msg = m;
		chatTime = time;
	}
}
