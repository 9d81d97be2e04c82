namespace inch.dramevo
{
	/// <summary>
	/// Kind of an item packet: the character's own bag or a hero's equipment (EquipPosData.packetType).
	/// </summary>
	public enum ItemPacketType
	{
		IPT_CHARACTER = 0,
		IPT_HERO = 1,
	};
}
