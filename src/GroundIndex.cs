/// <summary>
/// The land of a defence layout (LandDefendInfo.landID, UserInfoManager.DefLandID): the main land
/// is 0, the outer land 1.
/// </summary>
public enum GroundIndex
{
	GroundIndex_Main = 0,
}
