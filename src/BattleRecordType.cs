/// <summary>
/// BattleRecord.type: which body the record carries. BattleRecord reads putArmy for 0 and useSkill
/// for 1.
/// </summary>
public enum BattleRecordType
{
	putArmy = 0,
	useSkill = 1,
}
