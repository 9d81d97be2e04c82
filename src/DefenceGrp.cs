/// <summary>
/// Keys of UserInfoManager.FuncDefenceStateDic: the defence lists whose new units the homeland
/// counts, for the main land and the outer (Ex) land.
/// </summary>
public enum DefenceGrp
{
	Defence,
	ExDefence,
	Trap,
	ExTrap,
}
