namespace inch.dramevo
{
	/// <summary>
	/// Keys of the custom data the server keeps for the client, each a list of new-marked ids in
	/// NewStatusMgr. gameHomeland loads keys 2 to 17 and key 16 is the guide markers.
	/// </summary>
	public enum CustomDataTypeEnum
	{
		CDTE_BUILDING_NEW = 2,
		CDTE_HERO_NEW = 3,
		CDTE_ITEM_NEW = 4,
		CDTE_BARRACK_NEW = 5,
		CDTE_BLACKMARKET_NEW = 6,
		CDTE_QUEST_NEW = 7,
		CDTE_SMITHY_NEW = 8,
		CDTE_SMITHYTOTAL_NEW = 9,
		CDTE_TRAIN_NEW = 10,
		CDTE_TRAINTOTAL_NEW = 11,
	};
}
