namespace inch.dramevo
{
	/// <summary>
	/// The defence type of a unit (UnitBaseInfo.defenceType, UnitAttribute.DefenceType). 7 and 8
	/// are the values the skills compare as plain numbers (7 is the tower). Every type below 7 is
	/// a unit that is paid for when built (HomelandUIMnger), so the army kinds sit there; the
	/// invincible strong point comes after the trap.
	/// </summary>
	public enum DefenceTypeEnum
	{
		DefenceType_Machinery = 4,
		DefenceType_Air = 5,
		DefenceType_Hero = 6,
		DefenceType_Build = 7,
		DefenceType_Trap = 8,
		DefenceType_Strong = 9,
	}
}
