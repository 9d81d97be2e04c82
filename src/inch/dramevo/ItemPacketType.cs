namespace inch.dramevo
{
	public enum ItemPacketType
	{
		IPT_CHARACTER = 0,
		IPT_HERO = 1,
	};
}
