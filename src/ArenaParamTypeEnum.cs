/// <summary>
/// Keys of the arena parameter table.
/// </summary>
public enum ArenaParamTypeEnum
{
	ArenaParamType_BattleTime = 1,
}
