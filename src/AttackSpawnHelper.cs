using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// The attacker's deployment: puts the chosen unit on the free spot of the spawn area nearest the
/// touch, and keeps how many of each unit of the army template are still to deploy (the margin).
/// The population and hero limits are the ones the attack screen shows.
/// </summary>
public class AttackSpawnHelper : SpawnHelper
{
	private Dictionary<ushort, ushort> mMargins = new Dictionary<ushort, ushort>();

	public int PopulationLimit;
	public int HeroNumLimit;

	public AttackSpawnHelper(AIManager aiMgr, UnitManager unitMgr, GameObject listener)
		: base(aiMgr, unitMgr, listener)
	{
	}

	/// <summary>
	/// Null when no spot of spawnRect is free for the unit. Level 0 takes the player's level.
	/// </summary>
	public CanPlacedUnit CreateArmy(Rect spawnRect, Vector3 pos, UnitBaseInfo info, byte level)
	{
		List<Vector3> spots = GetFreeSpots(spawnRect, pos, info);
		if (spots.Count == 0)
		{
			return null;
		}
		return SpawnArmyUnit(spots[0], info.id.GetValue(), GetSpawnLevel(info, level), SideTypeEnum.SideType_Attack);
	}

	/// <summary>
	/// The number of the unit still to deploy; 0 for a unit outside the template.
	/// </summary>
	public ushort GetAttackUnitMargin(ushort unitId)
	{
		ushort margin;
		if (mMargins.TryGetValue(unitId, out margin))
		{
			return margin;
		}
		return 0;
	}

	public void SetAttackUnitMargin(ushort unitId, ushort margin)
	{
		mMargins[unitId] = margin;
	}

	/// <summary>
	/// Back to the full counts of the army template last used for a fight.
	/// </summary>
	public void ResetAttackUnitMargin()
	{
		mMargins.Clear();
		foreach (ArmyInfo army in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
		{
			ushort unitId = army.unitIndex.GetValue();
			mMargins[unitId] = (ushort)(GetAttackUnitMargin(unitId) + army.num.GetValue());
		}
	}
}
