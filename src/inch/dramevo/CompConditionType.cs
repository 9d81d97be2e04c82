namespace inch.dramevo
{
	/// <summary>
	/// How an instance is won (CompCondition.cmpConType): by destroying every defender, or by
	/// killing the listed units.
	/// </summary>
	public enum CompConditionType
	{
		CompConditionType_GetAllUnit = 0,
		CompConditionType_Comp = 1,
	};
}
