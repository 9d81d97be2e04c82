public enum BuildingActionTypeEnum
{
	BATE_EVOLVE_HERO_ACTION = 1,
}
