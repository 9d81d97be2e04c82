/// <summary>
/// A position on the battle grid in fine steps: each cell spans 64 steps on both axes
/// (GameGridN.GetCell shifts by 6), counted from the grid's origin. m_y runs along the world z.
/// </summary>
public class Pos2D
{
	public const int CELL_STEPS = 64;

	public int m_x;
	public int m_y;

	public Pos2D()
	{
	}

	public Pos2D(int x, int y)
	{
		m_x = x;
		m_y = y;
	}

	public Pos2D DeepCopy()
	{
		return new Pos2D(m_x, m_y);
	}

	/// <summary>
	/// True when both positions fall in the same cell.
	/// </summary>
	public bool isSameCell(Pos2D other)
	{
		return (m_x >> 6) == (other.m_x >> 6) && (m_y >> 6) == (other.m_y >> 6);
	}

	/// <summary>
	/// The centre of the cell this position falls in; for example (200, 10) gives (224, 32).
	/// </summary>
	public Pos2D GetCellCenter()
	{
		return new Pos2D(((m_x >> 6) << 6) + CELL_STEPS / 2, ((m_y >> 6) << 6) + CELL_STEPS / 2);
	}

	public UnityEngine.Vector3 Pos2DToVec3()
	{
		return CellHelp.Pos2DToVec3(this);
	}
}
