/// <summary>
/// Action a building records in BuildingInfo.action_type.
/// </summary>
public enum BuildingActionTypeEnum
{
	BATE_EVOLVE_HERO_ACTION = 1,
}
