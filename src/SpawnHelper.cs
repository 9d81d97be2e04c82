using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// Puts units on the battle grid through the UnitManager, lets each enter the world (as
/// LoadGameManager does with its flags), and tells the scene's controller
/// (GameAttack, GameDefence) of each one with the OnSpawnUnit message, whose SpawnUnitParam holds
/// the unit and the position it was put at.
/// </summary>
public class SpawnHelper
{
	public class SpawnUnitParam
	{
		public CanPlacedUnit unit;
		public Vector3 pos;
	}

	protected AIManager mAiMgr;
	protected UnitManager mUnitMgr;
	protected GameObject mListener;

	public SpawnHelper(AIManager aiMgr, UnitManager unitMgr, GameObject listener)
	{
		mAiMgr = aiMgr;
		mUnitMgr = unitMgr;
		mListener = listener;
	}

	/// <summary>
	/// Null when the grid refuses the cell at pos.
	/// </summary>
	public CanPlacedUnit SpawnArmyUnit(Vector3 pos, ushort unitIndex, byte level, SideTypeEnum side)
	{
		CanPlacedUnit unit = mUnitMgr.SpawnUnit(mAiMgr.GetGameGridN(), pos, unitIndex, level, side);
		if (unit != null)
		{
			unit.EnterWorld();
			OnSpawned(unit, pos);
		}
		return unit;
	}

	protected virtual void OnSpawned(CanPlacedUnit unit, Vector3 pos)
	{
		SpawnUnitParam param = new SpawnUnitParam();
		param.unit = unit;
		param.pos = pos;
		mListener.SendMessage("OnSpawnUnit", param, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The free spots of the grid where the unit fits and whose corner lies in area, nearest to
	/// near first.
	/// </summary>
	protected List<Vector3> GetFreeSpots(Rect area, Vector3 near, UnitBaseInfo info)
	{
		List<Vector3> spots = new List<Vector3>();
		mAiMgr.GetSpawnAreaBlankCellByDis(area, near, info, spots);
		spots.RemoveAll(p => !area.Contains(new Vector2(p.x, p.z)));
		return spots;
	}

	/// <summary>
	/// Level 0 stands for the player's own level of the unit.
	/// </summary>
	protected static byte GetSpawnLevel(UnitBaseInfo info, byte level)
	{
		if (level == 0)
		{
			level = GameManager.UserInfoMgr.GetMyUnitLevel(info.id.GetValue());
		}
		return level;
	}
}
