/// <summary>
/// The end of a battle as the server sends it (P_ZC_BattleResult_Ntf.isWin, the arena result
/// byte): 0 lost, 1 won.
/// </summary>
public enum BattleResult
{
	BR_LOST = 0,
	BR_WIN = 1,
}
