using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// Puts units of a defence layout on the grid: on a random free spot of an area (the random
/// layout), or on the free spot nearest the selected unit (a unit added by hand). Every unit put
/// down, the loaded layout's too, is handed to the defence scene to be picked and moved.
/// </summary>
public class DefenceSpawnHelper : SpawnHelper
{
	public DefenceSpawnHelper(AIManager aiMgr, UnitManager unitMgr, GameObject listener)
		: base(aiMgr, unitMgr, listener)
	{
	}

	/// <summary>
	/// Null when no spot of area is free for the unit. Without random and a unit to stand by,
	/// the spot nearest the area's centre is taken.
	/// </summary>
	public CanPlacedUnit CreateArmy(Rect area, UnitBaseInfo info, bool random, CanPlacedUnit nearUnit, SideTypeEnum side)
	{
		Vector3 near = new Vector3(area.x + area.width * 0.5f, 0, area.y + area.height * 0.5f);
		if (nearUnit != null)
		{
			near = CellHelp.Pos2DToVec3(nearUnit.getPos());
		}
		List<Vector3> spots = GetFreeSpots(area, near, info);
		if (spots.Count == 0)
		{
			return null;
		}
		Vector3 pos = random ? spots[Random.Range(0, spots.Count)] : spots[0];
		return SpawnArmyUnit(pos, info.id.GetValue(), GetSpawnLevel(info, 0), side);
	}

	protected override void OnSpawned(CanPlacedUnit unit, Vector3 pos)
	{
		base.OnSpawned(unit, pos);
		mListener.SendMessage("AddNewUnitToPickCheck", unit, SendMessageOptions.DontRequireReceiver);
	}
}
