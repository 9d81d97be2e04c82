/// <summary>
/// Key of the defence-area table (DefUnitBuildInfoC): the area index is the land id plus one, so
/// the main land is 1 and the outer land 2.
/// </summary>
public enum DEFENCE_REGION_TYPE
{
	DRT_OUTTER_DEFENCE = 2,
}
