public enum ArenaParamTypeEnum
{
	ArenaParamType_BattleTime = 1,
}
