namespace inch.dramevo
{
	/// <summary>
	/// Zero is the zone session, so an unset value means zone.
	/// </summary>
	public enum SessionType
	{
		HST_ZONE = 0,		// 服务器与区服
		HST_MANAGER = 1,	// 服务器与管理服
		HST_SOCIAL = 2,    // 区服与社会服
	};
}
