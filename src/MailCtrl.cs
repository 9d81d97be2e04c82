/*
 * Keeps one lazily created, shared mail list that callers fill and read directly, and reports
 * whether any mail in it is still unopened.
 */
using System.Collections.Generic; 

public class MailCtrl
{
	private List<ClientMailData> mMailList = new List<ClientMailData>();
	
	private MailCtrl ()
	{
		
	}
	
	private static MailCtrl mCtrl = null;
	
	public static MailCtrl GetInstance()
	{
		if(mCtrl == null)
		{
			mCtrl = new MailCtrl();
		}

		return mCtrl;
	}
	
	public List<ClientMailData> GetMailList()
	{
		return mMailList;
	}
	
	/// <summary>
	/// Stops at the first unopened mail. An empty list gives false, so no bubble shows.
	/// </summary>
	public bool IsShowMailBubble()
	{
		foreach (var item in mMailList)
        {
			if(!item.IsOpened)
				return true;
        }
		return false;
	}
}
