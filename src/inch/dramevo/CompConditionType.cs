namespace inch.dramevo
{
	public enum CompConditionType
	{
		CompConditionType_GetAllUnit = 0,
		CompConditionType_Comp = 1,
	};
}
