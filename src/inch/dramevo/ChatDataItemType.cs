namespace inch.dramevo
{
	/// <summary>
	/// Kind of a chat item (ChatDataItem.type), as ChatDataItem reads its body.
	/// </summary>
	public enum ChatDataItemType
	{
		CDIT_NORMAL = 0,
		CDIT_ITEM = 2,
		CDIT_HERO = 3,
		CDIT_REPLAY = 4,
		CDIT_COUNT = 5,
	};
}
