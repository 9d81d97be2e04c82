using UnityEngine;

/// <summary>
/// Conversions between world positions, Pos2D and cells. A cell is one world unit wide
/// (AIManager makes every grid with cell size 1) and Pos2D counts 64 steps a cell from
/// GameGridN.m_OriginPoint, the origin of the grid built last.
/// </summary>
public static class CellHelp
{
	/// <summary>
	/// Rounds down, so a point just left of or below the origin gives a negative position that
	/// no cell holds.
	/// </summary>
	public static Pos2D Vec3ToPos2D(Vector3 pos)
	{
		Vector3 origin = GameGridN.m_OriginPoint;
		return new Pos2D(Mathf.FloorToInt((pos.x - origin.x) * Pos2D.CELL_STEPS),
		                 Mathf.FloorToInt((pos.z - origin.z) * Pos2D.CELL_STEPS));
	}

	public static Vector3 Pos2DToVec3(Pos2D pos)
	{
		Vector3 origin = GameGridN.m_OriginPoint;
		return new Vector3(origin.x + (float)pos.m_x / Pos2D.CELL_STEPS,
		                   origin.y,
		                   origin.z + (float)pos.m_y / Pos2D.CELL_STEPS);
	}

	/// <summary>
	/// The cell's lower-left corner, where a unit standing on it is placed.
	/// </summary>
	public static Pos2D CellToPos2D(Cell cell)
	{
		return cell.toPos();
	}
}
