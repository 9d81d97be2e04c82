/*
 * Client-side copy of one mail: its send date as a preformatted local date string, with the
 * opened, present and token flags, the reward and the mail id.
 */
using System;
using inch.dramevo;

public class ClientMailData
{
	public string SendTime;
	
	public string MailName;
	
	public string MailContent;
	
	public bool IsOpened;
	
	public bool HavePresent;
	
	public bool IsToken;
	
	public RewardContent PresentData;
	
	public ulong MailID;
	
	public ClientMailData (int sendTime, string name, string content, bool isOpen, bool havePresent, bool isToken, RewardContent reward, ulong mailid)
	{
		// sendTime is Unix seconds. Adding 62135596800 (the seconds from 0001-01-01 to 1970-01-01)
		// and multiplying by 10^7 gives DateTime ticks. The long literal keeps the sum from
		// overflowing int.
		DateTime dtTemp = new DateTime((sendTime+62135596800) * 10000000);
		// ToLocalTime treats the Unspecified-kind value as UTC, and "/" becomes the culture's date
		// separator. So 0 shows as 1/1/1970 east of UTC and as 12/31/1969 west of it.
		SendTime = dtTemp.ToLocalTime().ToString("M/d/yyyy");
		
		MailName = name;
		
		MailContent = content;
	
		IsOpened = isOpen;
	
		HavePresent = havePresent;
	
		IsToken = isToken;
		
		PresentData = reward;
		
		MailID = mailid;
	}
}
