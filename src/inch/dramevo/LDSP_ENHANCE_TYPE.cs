namespace inch.dramevo
{
	/// <summary>
	/// Attribute a leadership or alliance-tech bonus raises.
	/// </summary>
	public enum LDSP_ENHANCE_TYPE
	{
		LET_HP = 0,
		LET_ATK = 1,
		LET_DEF = 2,
	};
}
