/*
 * Holds one lazily created, shared instance that owns the clan and global chat history lists. It
 * hands out the live lists themselves, so callers add and read messages on them directly.
 */
using System.Collections.Generic;

public class ChatCtrl
{
	private List<ClanChatData> mClanChatList = new List<ClanChatData>();
	
	private List<GlobalChatData> mGlobalChatList = new List<GlobalChatData>();
	
	private ChatCtrl()
	{
		
	}

	private static ChatCtrl mCtrl = null;
	
	public static ChatCtrl GetInstance()
	{
		if(mCtrl == null)
		{
			mCtrl = new ChatCtrl();
		}

		return mCtrl;
	}
	
	public List<ClanChatData> GetClanChatList()
	{
		return mClanChatList;	
	}
	
	public List<GlobalChatData> GetGlobalChatList()
	{
		return mGlobalChatList;	
	}
}
